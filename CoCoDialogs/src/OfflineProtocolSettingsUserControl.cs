/*
 * A WinForms user control for editing offline logging settings: ring buffer, a start delay in
 * hours and minutes, time sync and a system time picker. Values go in through
 * setOfflineLogParameterDTO and come out as a new OfflineLogParameterDTO from
 * getOfflineLogParameterDTO. The modified flag lives in a ModifiedControlHelper, and setting it to
 * true raises ControlChanged to subscribers. The import button reads a .cslog file through the
 * protocol service, merges its parameters and sample rate into the current settings, and passes
 * the result to the nearest ProtocolSettingsPageHost ancestor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CoCoDTOObjects;
using CoCoDTOService;
using CoCoDTOServiceImpl;
using CSGUIControls;
using ProtocolDTO;
using ProtocolCommon;
using ProtocolServiceInterface;

namespace CoCoDialogs
{
    /// <summary>
    /// Meets IModifiedControl by handing the flag to helper and adding its own ControlChanged event
    /// on top.
    /// </summary>
    public class OfflineProtocolSettingsUserControl : UserControl, IModifiedControl
    {
        #region Members

        /// <summary>
        /// Backing delegate for ControlChanged, which only the ControlModified setter invokes; it
        /// stays null while nothing is subscribed.
        /// </summary>
        private EventHandler controlChangedHandler;

        // Helper, der die Standardimplementierung des IModifiedControls Interfaces kapselt
        private readonly ModifiedControlHelper helper;

        private IContainer components;
        private CSGroupBox csGroupBoxMain;
        private CSCheckBox csCheckBoxMsgOnLimitReached;
        private DateTimePicker dateTimePickerTime;
        private CSLabel csLabelStartTime;
        private CSGroupBox csGroupBoxCoCo;
        private CSButton csButtonImportProtocolSettings;
        private CSButton csButtonDeleteProtocol;
        private CSLabel csLabelStartDelay;
        private CSLabel csLabelMinute;
        private CSNumericTextBox csNumericTextBoxMinute;
        private CSLabel csLabelHours;
        private CSNumericTextBox csNumericTextBoxHours;
        private CSCheckBox csCheckBoxSyncTime;
        private CSCheckBox csCheckBoxRingbuffer;
        private CSTableLayoutPanel csTableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private CSTableLayoutPanel csTableLayoutPanel2;
        private CSFlowLayoutPanel csFlowLayoutPanel1;
        private CSFlowLayoutPanel csFlowLayoutPanel2;
        public CSButton csButtonLoadProtocol;

        #endregion Members

        public OfflineProtocolSettingsUserControl()
        {
            /// Konstruktoren sind keine statischen Methoden.
            /// Der Aufruf des Konstruktors erzeugt eine neue Instanz  des enthaltenden Control-Objektes.
            helper = new ModifiedControlHelper(this);

            InitializeComponent();
            // Clears the picker's own checkbox, which exists because the designer sets
            // ShowCheckBox to true, so the time starts out unchecked.
            dateTimePickerTime.Checked = false;
            // Setting Value here fires dateTimePickerTime_ValueChanged and so marks the control
            // modified, so helper must already exist at this point.
            dateTimePickerTime.Value = DateTime.Now;
        }

        #region Events

        #region ControlChanged

        /// <summary>
        /// Synchronized add and remove lock on this instance, so subscribers may attach from other
        /// threads.
        /// </summary>
        public event EventHandler ControlChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                controlChangedHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                controlChangedHandler -= value;
            }
        }

        #endregion ControlChanged
        #endregion Events

        #region Properties

        #region ControlModified Flag

        // Hier wollen wir zu dem Flag noch das Event-Handling hinzufügen...
        // Das Flag wird zwar als allgemeine Eigenschaft in der Helper Klasse implementiert...
        public Boolean ControlModified
        {
            //  In den Get- und Set-accessoren greift das Property auf interne Felder ( auch Data Members genannt) zu,
            //  die jeden Property-Wert repräsentieren. Dies ist ein allgemeines Muster für Standard-Properties, 
            //  die leicht mit Codierung ausgefüllt werden können. 
            get
            {
                return helper.ControlModified;
            }
            // Only a change to true raises ControlChanged, with null event args; resetting to
            // false stays silent.
            set
            {
                // The flag is stored before the event fires, so a subscriber that reads
                // ControlModified inside its handler already sees true.
                helper.ControlModified = value;
                /// Der Event Handler wird aufgerufen, 
                /// wenn die Eigenschaft (das Flag) auf true gesetzt wird!
                /// Diese Klasse "enthält" somit ihr eigenes Event-Handhabungs-Modell.
                if (value && controlChangedHandler != null)       // Null-Wert-Abfrage auf einen leeren Delegate
                    controlChangedHandler(this, null);
            }
        }
        #endregion ControlModified Flag

        #region Controls Eigenschaften

        /// <summary>
        /// Copies only ring buffer, start delay and sync flag into the controls; the picker keeps
        /// its current value. The hours box is bounded 0..255 and the minutes box 0..59 by the
        /// designer settings.
        /// </summary>
        public void setOfflineLogParameterDTO(OfflineLogParameterDTO dto)
        {
            csCheckBoxRingbuffer.Checked = dto.Ringbuffer;
            csNumericTextBoxHours.IntValue = dto.Wait4StartHours;
            csNumericTextBoxMinute.IntValue = dto.Wait4StartMinutes;
            csCheckBoxSyncTime.Checked = dto.SyncTime;
        }

        /// <summary>
        /// Builds a new settings object from the current control state on each call.
        /// </summary>
        public OfflineLogParameterDTO getOfflineLogParameterDTO()
        {
            // Only the five fields set below are filled here; any other field keeps whatever the
            // DTO constructor gives it.
            OfflineLogParameterDTO offLogPara = new OfflineLogParameterDTO();
            offLogPara.Ringbuffer = csCheckBoxRingbuffer.Checked;
            offLogPara.Wait4StartHours = csNumericTextBoxHours.IntValue;
            offLogPara.Wait4StartMinutes = csNumericTextBoxMinute.IntValue;
            offLogPara.SyncTime = csCheckBoxSyncTime.Checked;
            // This always returns the picker's value, even when its checkbox is unchecked, and
            // setOfflineLogParameterDTO never writes CoCoSystemTime back to the picker.
            offLogPara.CoCoSystemTime = dateTimePickerTime.Value;
            return offLogPara;
        }

        #endregion Controls Eigenschaften

        #endregion Properties

        #region EventHandler

        #region Allgemeine Eventhandler für eine Reaktion auf Änderungen in der GUI

        /// <summary>
        /// Only the date picker is wired here; changes to the checkboxes and numeric boxes do not
        /// set ControlModified through this class.
        /// </summary>
        private void dateTimePickerTime_ValueChanged(object sender, EventArgs e)
        {
            ControlModified = true;
        }

        #endregion Allgemeine Eventhandler für eine Reaktion auf Änderungen in der GUI

        private void csButtonLoadProtocol_Click(object sender, EventArgs e)
        {
        }

        private void csButtonDeleteProtocol_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Takes the parameters and the interval of a saved protocol configuration into the
        /// protocol settings of the host page; the settings of this page stay as they are.
        /// </summary>
        private void csButtonImportProtocolSettings_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "cslog files (*.cslog)|*.cslog";
            // Cancelling or closing the dialog leaves every setting unchanged and does not mark
            // the control modified.
            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // Reads the chosen file through the shared protocol service instance.
            LogDTO log = ProtocolServiceFactory.ProtocolServiceInstance.ReadLog(dialog.FileName, true);
            // Starts from this page's current values, so the ring buffer, delay, sync flag and
            // time go along with the imported data.
            OfflineLogParameterDTO offLogPara = getOfflineLogParameterDTO();
            // The List constructor copies the elements into a new list, so the DTO does not hold
            // the log's own list object.
            offLogPara.ParameterList = new List<LogParameterDTO>(log.ParameterList);
            // Turns the log's interval and time base into milliseconds, then into seconds, e.g.
            // 5000 ms becomes 5.
            offLogPara.SampleRateSec = IntervalTimeBaseUtil.GetMilliSeconds(log.TimeInterval, log.IntervalTimeBase) / 1000;
            // Walks up the parent chain to the first ProtocolSettingsPageHost, which must exist
            // somewhere above this control because the loop has no other exit.
            Control host = Parent;
            while (!(host is ProtocolSettingsPageHost))
            {
                host = host.Parent;
            }
            ((ProtocolSettingsPageHost)host).setOfflineLogParameterDTO(offLogPara);
            // Sets the flag through the property, so ControlChanged is raised after the host has
            // received the settings.
            ControlModified = true;
        }

        #endregion EventHandler


        private void GroupBox_Enter(object sender, EventArgs e)
        {

        }

        #region Designer

        /// <summary>
        /// components owns the designer-created controls that took it in their constructors.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is only non-null once InitializeComponent has run, and disposing it also
            // disposes the controls built with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the main group box holds a two-column table, with the settings grid
        /// on the left and the CoCo group box with three stacked buttons on the right. Inside this
        /// method the picker's Value is assigned before its ValueChanged handler is attached, so
        /// that assignment does not set the modified flag; only the constructor's later assignment
        /// does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.csGroupBoxMain = new CSGUIControls.CSGroupBox(this.components);
            this.csTableLayoutPanel1 = new CSGUIControls.CSTableLayoutPanel();
            this.csTableLayoutPanel2 = new CSGUIControls.CSTableLayoutPanel();
            this.csCheckBoxMsgOnLimitReached = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxSyncTime = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxRingbuffer = new CSGUIControls.CSCheckBox(this.components);
            this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
            this.csLabelStartTime = new CSGUIControls.CSLabel(this.components);
            this.csLabelStartDelay = new CSGUIControls.CSLabel(this.components);
            this.csFlowLayoutPanel1 = new CSGUIControls.CSFlowLayoutPanel(this.components);
            this.csNumericTextBoxHours = new CSGUIControls.CSNumericTextBox(this.components);
            this.csLabelHours = new CSGUIControls.CSLabel(this.components);
            this.csFlowLayoutPanel2 = new CSGUIControls.CSFlowLayoutPanel(this.components);
            this.csNumericTextBoxMinute = new CSGUIControls.CSNumericTextBox(this.components);
            this.csLabelMinute = new CSGUIControls.CSLabel(this.components);
            this.csGroupBoxCoCo = new CSGUIControls.CSGroupBox(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.csButtonLoadProtocol = new CSGUIControls.CSButton(this.components);
            this.csButtonDeleteProtocol = new CSGUIControls.CSButton(this.components);
            this.csButtonImportProtocolSettings = new CSGUIControls.CSButton(this.components);
            this.csGroupBoxMain.InnerPanel.SuspendLayout();
            this.csGroupBoxMain.SuspendLayout();
            this.csTableLayoutPanel1.SuspendLayout();
            this.csTableLayoutPanel2.SuspendLayout();
            this.csFlowLayoutPanel1.SuspendLayout();
            this.csFlowLayoutPanel2.SuspendLayout();
            this.csGroupBoxCoCo.InnerPanel.SuspendLayout();
            this.csGroupBoxCoCo.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // csGroupBoxMain
            // 
            this.csGroupBoxMain.BackColor = System.Drawing.SystemColors.Info;
            this.csGroupBoxMain.ControlModified = true;
            this.csGroupBoxMain.CustomText = "";
            // 
            // csGroupBoxMain.InnerPanel
            // 
            this.csGroupBoxMain.InnerPanel.Controls.Add(this.csTableLayoutPanel1);
            this.csGroupBoxMain.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxMain.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxMain.InnerPanel.Name = "InnerPanel";
            this.csGroupBoxMain.InnerPanel.Size = new System.Drawing.Size(808, 183);
            this.csGroupBoxMain.InnerPanel.TabIndex = 0;
            this.csGroupBoxMain.InnerPanel.TabStop = false;
            this.csGroupBoxMain.InnerPanel.Enter += new System.EventHandler(this.GroupBox_Enter);
            this.csGroupBoxMain.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxMain.Name = "csGroupBoxMain";
            this.csGroupBoxMain.Size = new System.Drawing.Size(808, 183);
            this.csGroupBoxMain.TabIndex = 0;
            this.csGroupBoxMain.Title = "";
            // 
            // csTableLayoutPanel1
            // 
            this.csTableLayoutPanel1.ColumnCount = 2;
            this.csTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.79762F));
            this.csTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.20238F));
            this.csTableLayoutPanel1.ControlModified = false;
            this.csTableLayoutPanel1.Controls.Add(this.csTableLayoutPanel2, 0, 0);
            this.csTableLayoutPanel1.Controls.Add(this.csGroupBoxCoCo, 1, 0);
            this.csTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csTableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.csTableLayoutPanel1.Name = "csTableLayoutPanel1";
            this.csTableLayoutPanel1.RowCount = 1;
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.csTableLayoutPanel1.Size = new System.Drawing.Size(802, 164);
            this.csTableLayoutPanel1.TabIndex = 14;
            // 
            // csTableLayoutPanel2
            // 
            this.csTableLayoutPanel2.ColumnCount = 3;
            this.csTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 57.14285F));
            this.csTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.csTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.85715F));
            this.csTableLayoutPanel2.ControlModified = false;
            this.csTableLayoutPanel2.Controls.Add(this.csCheckBoxMsgOnLimitReached, 1, 0);
            this.csTableLayoutPanel2.Controls.Add(this.csCheckBoxSyncTime, 0, 2);
            this.csTableLayoutPanel2.Controls.Add(this.csCheckBoxRingbuffer, 0, 0);
            this.csTableLayoutPanel2.Controls.Add(this.dateTimePickerTime, 1, 1);
            this.csTableLayoutPanel2.Controls.Add(this.csLabelStartTime, 0, 1);
            this.csTableLayoutPanel2.Controls.Add(this.csLabelStartDelay, 0, 3);
            this.csTableLayoutPanel2.Controls.Add(this.csFlowLayoutPanel1, 1, 3);
            this.csTableLayoutPanel2.Controls.Add(this.csFlowLayoutPanel2, 1, 4);
            this.csTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csTableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.csTableLayoutPanel2.Name = "csTableLayoutPanel2";
            this.csTableLayoutPanel2.RowCount = 6;
            this.csTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel2.Size = new System.Drawing.Size(497, 158);
            this.csTableLayoutPanel2.TabIndex = 1;
            // 
            // csCheckBoxMsgOnLimitReached
            // 
            this.csCheckBoxMsgOnLimitReached.AutoSize = true;
            this.csTableLayoutPanel2.SetColumnSpan(this.csCheckBoxMsgOnLimitReached, 2);
            this.csCheckBoxMsgOnLimitReached.ControlModified = false;
            this.csCheckBoxMsgOnLimitReached.CustomText = "Nachricht, wenn Speicher voll.";
            this.csCheckBoxMsgOnLimitReached.Enabled = false;
            this.csCheckBoxMsgOnLimitReached.Location = new System.Drawing.Point(169, 3);
            this.csCheckBoxMsgOnLimitReached.Name = "csCheckBoxMsgOnLimitReached";
            this.csCheckBoxMsgOnLimitReached.Size = new System.Drawing.Size(171, 17);
            this.csCheckBoxMsgOnLimitReached.TabIndex = 2;
            this.csCheckBoxMsgOnLimitReached.Text = "Nachricht, wenn Speicher voll.";
            this.csCheckBoxMsgOnLimitReached.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxSyncTime
            // 
            this.csCheckBoxSyncTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.csCheckBoxSyncTime.AutoSize = true;
            this.csTableLayoutPanel2.SetColumnSpan(this.csCheckBoxSyncTime, 2);
            this.csCheckBoxSyncTime.ControlModified = false;
            this.csCheckBoxSyncTime.CustomText = "Zeitsynchronisation";
            this.csCheckBoxSyncTime.Location = new System.Drawing.Point(3, 52);
            this.csCheckBoxSyncTime.Name = "csCheckBoxSyncTime";
            this.csCheckBoxSyncTime.Size = new System.Drawing.Size(366, 17);
            this.csCheckBoxSyncTime.TabIndex = 13;
            this.csCheckBoxSyncTime.Text = "Zeitsynchronisation";
            this.csCheckBoxSyncTime.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxRingbuffer
            // 
            this.csCheckBoxRingbuffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.csCheckBoxRingbuffer.AutoSize = true;
            this.csCheckBoxRingbuffer.ControlModified = false;
            this.csCheckBoxRingbuffer.CustomText = "Ringspeicher";
            this.csCheckBoxRingbuffer.Location = new System.Drawing.Point(3, 3);
            this.csCheckBoxRingbuffer.Name = "csCheckBoxRingbuffer";
            this.csCheckBoxRingbuffer.Size = new System.Drawing.Size(160, 17);
            this.csCheckBoxRingbuffer.TabIndex = 3;
            this.csCheckBoxRingbuffer.Text = "Ringspeicher";
            this.csCheckBoxRingbuffer.UseVisualStyleBackColor = true;
            // 
            // dateTimePickerTime
            // 
            this.csTableLayoutPanel2.SetColumnSpan(this.dateTimePickerTime, 2);
            this.dateTimePickerTime.CustomFormat = "HH:mm:ss dd.MM.yyyy";
            this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTime.Location = new System.Drawing.Point(169, 26);
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.ShowCheckBox = true;
            this.dateTimePickerTime.ShowUpDown = true;
            this.dateTimePickerTime.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerTime.TabIndex = 2;
            this.dateTimePickerTime.Value = new System.DateTime(2009, 8, 17, 0, 0, 0, 0);
            this.dateTimePickerTime.ValueChanged += new System.EventHandler(this.dateTimePickerTime_ValueChanged);
            // 
            // csLabelStartTime
            // 
            this.csLabelStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.csLabelStartTime.AutoSize = true;
            this.csLabelStartTime.CustomText = "CoCo Systemzeit setzen";
            this.csLabelStartTime.Location = new System.Drawing.Point(3, 29);
            this.csLabelStartTime.Name = "csLabelStartTime";
            this.csLabelStartTime.Size = new System.Drawing.Size(160, 13);
            this.csLabelStartTime.TabIndex = 3;
            this.csLabelStartTime.Text = "CoCo Systemzeit setzen";
            // 
            // csLabelStartDelay
            // 
            this.csLabelStartDelay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.csLabelStartDelay.AutoSize = true;
            this.csLabelStartDelay.CustomText = "Startverzögerung";
            this.csLabelStartDelay.Location = new System.Drawing.Point(3, 82);
            this.csLabelStartDelay.Name = "csLabelStartDelay";
            this.csLabelStartDelay.Size = new System.Drawing.Size(160, 13);
            this.csLabelStartDelay.TabIndex = 8;
            this.csLabelStartDelay.Text = "Startverzögerung";
            // 
            // csFlowLayoutPanel1
            // 
            this.csFlowLayoutPanel1.ControlModified = false;
            this.csFlowLayoutPanel1.Controls.Add(this.csNumericTextBoxHours);
            this.csFlowLayoutPanel1.Controls.Add(this.csLabelHours);
            this.csFlowLayoutPanel1.Location = new System.Drawing.Point(169, 75);
            this.csFlowLayoutPanel1.Name = "csFlowLayoutPanel1";
            this.csFlowLayoutPanel1.Size = new System.Drawing.Size(200, 27);
            this.csFlowLayoutPanel1.TabIndex = 14;
            // 
            // csNumericTextBoxHours
            // 
            this.csNumericTextBoxHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.csNumericTextBoxHours.ControlModified = true;
            this.csNumericTextBoxHours.IntValue = 0;
            this.csNumericTextBoxHours.Location = new System.Drawing.Point(3, 3);
            this.csNumericTextBoxHours.MaxValue = 255;
            this.csNumericTextBoxHours.MinValue = 0;
            this.csNumericTextBoxHours.Name = "csNumericTextBoxHours";
            this.csNumericTextBoxHours.Size = new System.Drawing.Size(82, 20);
            this.csNumericTextBoxHours.TabIndex = 9;
            this.csNumericTextBoxHours.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // csLabelHours
            // 
            this.csLabelHours.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.csLabelHours.AutoSize = true;
            this.csLabelHours.CustomText = "h";
            this.csLabelHours.Location = new System.Drawing.Point(91, 6);
            this.csLabelHours.Name = "csLabelHours";
            this.csLabelHours.Size = new System.Drawing.Size(13, 13);
            this.csLabelHours.TabIndex = 10;
            this.csLabelHours.Text = "h";
            // 
            // csFlowLayoutPanel2
            // 
            this.csFlowLayoutPanel2.ControlModified = false;
            this.csFlowLayoutPanel2.Controls.Add(this.csNumericTextBoxMinute);
            this.csFlowLayoutPanel2.Controls.Add(this.csLabelMinute);
            this.csFlowLayoutPanel2.Location = new System.Drawing.Point(169, 108);
            this.csFlowLayoutPanel2.Name = "csFlowLayoutPanel2";
            this.csFlowLayoutPanel2.Size = new System.Drawing.Size(200, 26);
            this.csFlowLayoutPanel2.TabIndex = 15;
            // 
            // csNumericTextBoxMinute
            // 
            this.csNumericTextBoxMinute.ControlModified = true;
            this.csNumericTextBoxMinute.IntValue = 0;
            this.csNumericTextBoxMinute.Location = new System.Drawing.Point(3, 3);
            this.csNumericTextBoxMinute.MaxValue = 59;
            this.csNumericTextBoxMinute.MinValue = 0;
            this.csNumericTextBoxMinute.Name = "csNumericTextBoxMinute";
            this.csNumericTextBoxMinute.Size = new System.Drawing.Size(82, 20);
            this.csNumericTextBoxMinute.TabIndex = 11;
            this.csNumericTextBoxMinute.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // csLabelMinute
            // 
            this.csLabelMinute.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.csLabelMinute.AutoSize = true;
            this.csLabelMinute.CustomText = "min";
            this.csLabelMinute.Location = new System.Drawing.Point(91, 6);
            this.csLabelMinute.Name = "csLabelMinute";
            this.csLabelMinute.Size = new System.Drawing.Size(23, 13);
            this.csLabelMinute.TabIndex = 12;
            this.csLabelMinute.Text = "min";
            // 
            // csGroupBoxCoCo
            // 
            this.csGroupBoxCoCo.ControlModified = false;
            this.csGroupBoxCoCo.CustomText = "CoCo";
            this.csGroupBoxCoCo.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // csGroupBoxCoCo.InnerPanel
            // 
            this.csGroupBoxCoCo.InnerPanel.Controls.Add(this.flowLayoutPanel1);
            this.csGroupBoxCoCo.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxCoCo.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxCoCo.InnerPanel.Name = "InnerPanel";
            this.csGroupBoxCoCo.InnerPanel.Size = new System.Drawing.Size(293, 158);
            this.csGroupBoxCoCo.InnerPanel.TabIndex = 0;
            this.csGroupBoxCoCo.InnerPanel.TabStop = false;
            this.csGroupBoxCoCo.InnerPanel.Text = "CoCo";
            this.csGroupBoxCoCo.Location = new System.Drawing.Point(506, 3);
            this.csGroupBoxCoCo.Name = "csGroupBoxCoCo";
            this.csGroupBoxCoCo.Size = new System.Drawing.Size(293, 158);
            this.csGroupBoxCoCo.TabIndex = 7;
            this.csGroupBoxCoCo.Title = "CoCo";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.csButtonLoadProtocol);
            this.flowLayoutPanel1.Controls.Add(this.csButtonDeleteProtocol);
            this.flowLayoutPanel1.Controls.Add(this.csButtonImportProtocolSettings);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(287, 139);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // csButtonLoadProtocol
            // 
            this.csButtonLoadProtocol.AutoSize = true;
            this.csButtonLoadProtocol.CustomText = "Protokoll laden";
            this.csButtonLoadProtocol.Location = new System.Drawing.Point(3, 3);
            this.csButtonLoadProtocol.Name = "csButtonLoadProtocol";
            this.csButtonLoadProtocol.Size = new System.Drawing.Size(87, 23);
            this.csButtonLoadProtocol.TabIndex = 6;
            this.csButtonLoadProtocol.Text = "Protokoll laden";
            this.csButtonLoadProtocol.UseVisualStyleBackColor = true;
            this.csButtonLoadProtocol.Click += new System.EventHandler(this.csButtonLoadProtocol_Click);
            // 
            // csButtonDeleteProtocol
            // 
            this.csButtonDeleteProtocol.AutoSize = true;
            this.csButtonDeleteProtocol.CustomText = "Protokoll löschen";
            this.csButtonDeleteProtocol.Location = new System.Drawing.Point(3, 32);
            this.csButtonDeleteProtocol.Name = "csButtonDeleteProtocol";
            this.csButtonDeleteProtocol.Size = new System.Drawing.Size(178, 23);
            this.csButtonDeleteProtocol.TabIndex = 8;
            this.csButtonDeleteProtocol.Text = "Protokoll löschen";
            this.csButtonDeleteProtocol.UseVisualStyleBackColor = true;
            this.csButtonDeleteProtocol.Click += new System.EventHandler(this.csButtonDeleteProtocol_Click);
            // 
            // csButtonImportProtocolSettings
            // 
            this.csButtonImportProtocolSettings.AutoSize = true;
            this.csButtonImportProtocolSettings.CustomText = "Protokoll Einstellungen importieren";
            this.csButtonImportProtocolSettings.Location = new System.Drawing.Point(3, 61);
            this.csButtonImportProtocolSettings.Name = "csButtonImportProtocolSettings";
            this.csButtonImportProtocolSettings.Size = new System.Drawing.Size(178, 23);
            this.csButtonImportProtocolSettings.TabIndex = 7;
            this.csButtonImportProtocolSettings.Text = "Protokoll Einstellungen importieren";
            this.csButtonImportProtocolSettings.UseVisualStyleBackColor = true;
            this.csButtonImportProtocolSettings.Click += new System.EventHandler(this.csButtonImportProtocolSettings_Click);
            // 
            // OfflineProtocolSettingsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.csGroupBoxMain);
            this.Name = "OfflineProtocolSettingsUserControl";
            this.Size = new System.Drawing.Size(808, 183);
            this.csGroupBoxMain.InnerPanel.ResumeLayout(false);
            this.csGroupBoxMain.ResumeLayout(false);
            this.csTableLayoutPanel1.ResumeLayout(false);
            this.csTableLayoutPanel2.ResumeLayout(false);
            this.csTableLayoutPanel2.PerformLayout();
            this.csFlowLayoutPanel1.ResumeLayout(false);
            this.csFlowLayoutPanel1.PerformLayout();
            this.csFlowLayoutPanel2.ResumeLayout(false);
            this.csFlowLayoutPanel2.PerformLayout();
            this.csGroupBoxCoCo.InnerPanel.ResumeLayout(false);
            this.csGroupBoxCoCo.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer
    }
}
