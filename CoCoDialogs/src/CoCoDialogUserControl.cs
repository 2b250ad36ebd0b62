/*
 * Hosts six device configuration tabs in one scrollable control, with shared Read, Send and Cancel
 * buttons that act on the selected tab. Data reaches the tabs either from the connected device,
 * through each tab page's ReadConfig and WriteConfig, or from a file, where ReadFromFile and
 * WriteToFile move one CoCoDTOObject into or out of all six tabs at once. Each tab carries a
 * FileState (ONLINE, OFFLINE or FILE_NEW) and a modified flag. csTabControl_SelectedIndexChanged
 * combines these with the service connection to decide whether Send and Cancel are enabled. The
 * filePath field is shared by the file methods and Cancel, which reloads that path when it is set.
 */
using System;
using System.Windows.Forms;
using CSDictionary;
using System.Reflection;
using BusconfigService;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.MemoryMappedFiles;
using log4net;
using Declarations;
using CoCoDTOService;
using CoCoDTOServiceImpl;
using CoCoDTOObjects;
using CSGUIControls;

namespace CoCoDialogs
{
    [Declarations.Customer(Declarations.CustomerId.COMPACT_SOFTWARE)]
    [Declarations.Customer(Declarations.CustomerId.COMPACT_SOFTWARE)]
    public class CoCoDialogUserControl : UserControl
    {
        /// <summary>
        /// One logger is shared by all instances and receives the exceptions that ReadConfig,
        /// WriteConfig, ReadFromFile and WriteToFile catch.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(CoCoDialogUserControl));
        /// <summary>
        /// The CS tab pages and buttons are constructed with this container, so disposing it in
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CSTabControl csTabControl;
        private CSTabPage communicationResetControlTabPage;
        private CSTabPage smsConfigurationtabPage;
        private CSButton csButtonCancel;
        private CSButton csButtonSend;
        private CommunicationResetControl communicationResetControl;
        private SMSConfigurationControl csSMSConfigurationControl;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private CSButton csButtonRead;
        private CSTabPage csEntryOutputTabPage;
        private EntryConfigurationControl entryConfigurationControl;
        private CSTabPage eventStorageControlTabPage;
        private EventStorageControl eventStorageControl;
        private CSTabPage ewiFilterTabPage;
        private EWIFilterControl ewiFilterControl1;
        private CSTableLayoutPanel csTableLayoutPanel1;
        private CSTabPage protocolSettingsTabPage;
        public ProtocolSettingsPageHost protocolSettingsPageHost;
        /// <summary>
        /// Assigned only at runtime, because the design-mode branch of the constructor returns
        /// before this line runs.
        /// </summary>
        private readonly CoCoDTOService.CoCoDTOService service;
        /// <summary>
        /// Holds the last path given to ReadFromFile or WriteToFile and is null at start or after
        /// Read. Cancel reloads it when it is non-null.
        /// </summary>
        private string filePath;

        /// <summary>
        /// Only the component container is released here. The child controls are disposed by the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        /// <summary>
        /// Builds a one-column table: the tab control fills row 0 and takes all spare height, and
        /// row 1 auto-sizes to the button strip. The buttons flow right to left, so Cancel sits at
        /// the far right, then Read, then Send.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.csTableLayoutPanel1 = new CSGUIControls.CSTableLayoutPanel();
            this.csTabControl = new CSGUIControls.CSTabControl(this.components);
            this.communicationResetControlTabPage = new CSGUIControls.CSTabPage(this.components);
            this.communicationResetControl = new CommunicationResetControl();
            this.smsConfigurationtabPage = new CSGUIControls.CSTabPage(this.components);
            this.csSMSConfigurationControl = new SMSConfigurationControl();
            this.csEntryOutputTabPage = new CSGUIControls.CSTabPage(this.components);
            this.entryConfigurationControl = new EntryConfigurationControl();
            this.eventStorageControlTabPage = new CSGUIControls.CSTabPage(this.components);
            this.eventStorageControl = new EventStorageControl();
            this.ewiFilterTabPage = new CSGUIControls.CSTabPage(this.components);
            this.ewiFilterControl1 = new EWIFilterControl();
            this.protocolSettingsTabPage = new CSGUIControls.CSTabPage(this.components);
            this.protocolSettingsPageHost = new ProtocolSettingsPageHost();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.csButtonCancel = new CSGUIControls.CSButton(this.components);
            this.csButtonRead = new CSGUIControls.CSButton(this.components);
            this.csButtonSend = new CSGUIControls.CSButton(this.components);
            this.csTableLayoutPanel1.SuspendLayout();
            this.csTabControl.SuspendLayout();
            this.communicationResetControlTabPage.SuspendLayout();
            this.smsConfigurationtabPage.SuspendLayout();
            this.csEntryOutputTabPage.SuspendLayout();
            this.eventStorageControlTabPage.SuspendLayout();
            this.ewiFilterTabPage.SuspendLayout();
            this.protocolSettingsTabPage.SuspendLayout();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // csTableLayoutPanel1
            // 
            this.csTableLayoutPanel1.ColumnCount = 1;
            this.csTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.csTableLayoutPanel1.ControlModified = false;
            this.csTableLayoutPanel1.Controls.Add(this.csTabControl, 0, 0);
            this.csTableLayoutPanel1.Controls.Add(this.flowLayoutPanelButtons, 0, 1);
            this.csTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csTableLayoutPanel1.Location = new System.Drawing.Point (0, 0);
            this.csTableLayoutPanel1.Name = "csTableLayoutPanel1";
            this.csTableLayoutPanel1.RowCount = 2;
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.Size = new System.Drawing.Size (1057, 640);
            this.csTableLayoutPanel1.TabIndex = 17;
            // 
            // csTabControl
            // 
            this.csTabControl.ControlModified = false;
            this.csTabControl.Controls.Add(this.communicationResetControlTabPage);
            this.csTabControl.Controls.Add(this.smsConfigurationtabPage);
            this.csTabControl.Controls.Add(this.csEntryOutputTabPage);
            this.csTabControl.Controls.Add(this.eventStorageControlTabPage);
            this.csTabControl.Controls.Add(this.ewiFilterTabPage);
            this.csTabControl.Controls.Add(this.protocolSettingsTabPage);
            this.csTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csTabControl.Location = new System.Drawing.Point (3, 3);
            this.csTabControl.Name = "csTabControl";
            this.csTabControl.SelectedIndex = 0;
            this.csTabControl.Size = new System.Drawing.Size (1051, 599);
            this.csTabControl.TabIndex = 0;
            // 
            // communicationResetControlTabPage
            // 
            this.communicationResetControlTabPage.ControlModified = false;
            this.communicationResetControlTabPage.Controls.Add(this.communicationResetControl);
            this.communicationResetControlTabPage.CustomText = "Kommunikation / Reset";
            this.communicationResetControlTabPage.Location = new System.Drawing.Point (4, 22);
            this.communicationResetControlTabPage.Name = "communicationResetControlTabPage";
            this.communicationResetControlTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.communicationResetControlTabPage.Size = new System.Drawing.Size (1043, 553);
            this.communicationResetControlTabPage.TabIndex = 0;
            this.communicationResetControlTabPage.Text = "Kommunikation / Reset";
            this.communicationResetControlTabPage.UseVisualStyleBackColor = true;
            // 
            // communicationResetControl
            // 
            this.communicationResetControl.AutoScroll = true;
            this.communicationResetControl.BackColor = System.Drawing.SystemColors.Info;
            this.communicationResetControl.ControlModified = false;
            this.communicationResetControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.communicationResetControl.Location = new System.Drawing.Point (3, 3);
            this.communicationResetControl.Name = "communicationResetControl";
            this.communicationResetControl.Size = new System.Drawing.Size (1037, 547);
            this.communicationResetControl.TabIndex = 1;
            // 
            // smsConfigurationtabPage
            // 
            this.smsConfigurationtabPage.ControlModified = false;
            this.smsConfigurationtabPage.Controls.Add(this.csSMSConfigurationControl);
            this.smsConfigurationtabPage.CustomText = "Alarm Ziele";
            this.smsConfigurationtabPage.Location = new System.Drawing.Point (4, 22);
            this.smsConfigurationtabPage.Name = "smsConfigurationtabPage";
            this.smsConfigurationtabPage.Padding = new System.Windows.Forms.Padding(3);
            this.smsConfigurationtabPage.Size = new System.Drawing.Size (1043, 553);
            this.smsConfigurationtabPage.TabIndex = 1;
            this.smsConfigurationtabPage.Text = "Alarm Ziele";
            this.smsConfigurationtabPage.UseVisualStyleBackColor = true;
            // 
            // csSMSConfigurationControl
            // 
            this.csSMSConfigurationControl.BackColor = System.Drawing.SystemColors.Info;
            this.csSMSConfigurationControl.ControlModified = false;
            this.csSMSConfigurationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csSMSConfigurationControl.Location = new System.Drawing.Point (3, 3);
            this.csSMSConfigurationControl.Name = "csSMSConfigurationControl";
            this.csSMSConfigurationControl.Size = new System.Drawing.Size (1037, 547);
            this.csSMSConfigurationControl.TabIndex = 0;
            this.csSMSConfigurationControl.Load += new System.EventHandler (this.csSMSConfigurationControl_Load);
            // 
            // csEntryOutputTabPage
            // 
            this.csEntryOutputTabPage.ControlModified = false;
            this.csEntryOutputTabPage.Controls.Add(this.entryConfigurationControl);
            this.csEntryOutputTabPage.CustomText = "Ein- / Ausgänge";
            this.csEntryOutputTabPage.Location = new System.Drawing.Point (4, 22);
            this.csEntryOutputTabPage.Name = "csEntryOutputTabPage";
            this.csEntryOutputTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.csEntryOutputTabPage.Size = new System.Drawing.Size (1043, 573);
            this.csEntryOutputTabPage.TabIndex = 2;
            this.csEntryOutputTabPage.Text = "Ein- / Ausgänge";
            this.csEntryOutputTabPage.UseVisualStyleBackColor = true;
            // 
            // entryConfigurationControl
            // 
            this.entryConfigurationControl.BackColor = System.Drawing.Color.LightYellow;
            this.entryConfigurationControl.ControlModified = false;
            this.entryConfigurationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.entryConfigurationControl.Location = new System.Drawing.Point (3, 3);
            this.entryConfigurationControl.MinimumSize = new System.Drawing.Size(1024, 552);
            this.entryConfigurationControl.Name = "entryConfigurationControl";
            this.entryConfigurationControl.Size = new System.Drawing.Size (1037, 567);
            this.entryConfigurationControl.TabIndex = 0;
            // 
            // eventStorageControlTabPage
            // 
            this.eventStorageControlTabPage.ControlModified = false;
            this.eventStorageControlTabPage.Controls.Add(this.eventStorageControl);
            this.eventStorageControlTabPage.CustomText = "Ereignisspeicher";
            this.eventStorageControlTabPage.Location = new System.Drawing.Point (4, 22);
            this.eventStorageControlTabPage.Name = "eventStorageControlTabPage";
            this.eventStorageControlTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.eventStorageControlTabPage.Size = new System.Drawing.Size (1042, 553);
            this.eventStorageControlTabPage.TabIndex = 3;
            this.eventStorageControlTabPage.Text = "Ereignisspeicher";
            this.eventStorageControlTabPage.UseVisualStyleBackColor = true;
            // 
            // eventStorageControl
            // 
            this.eventStorageControl.ControlModified = false;
            this.eventStorageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventStorageControl.Location = new System.Drawing.Point (3, 3);
            this.eventStorageControl.Name = "eventStorageControl";
            this.eventStorageControl.Size = new System.Drawing.Size (1036, 547);
            this.eventStorageControl.TabIndex = 0;
            // 
            // ewiFilterTabPage
            // 
            this.ewiFilterTabPage.BackColor = System.Drawing.Color.LightYellow;
            this.ewiFilterTabPage.ControlModified = false;
            this.ewiFilterTabPage.Controls.Add(this.ewiFilterControl1);
            this.ewiFilterTabPage.CustomText = "E/W/I Filter";
            this.ewiFilterTabPage.Location = new System.Drawing.Point (4, 22);
            this.ewiFilterTabPage.Name = "ewiFilterTabPage";
            this.ewiFilterTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ewiFilterTabPage.Size = new System.Drawing.Size (1042, 553);
            this.ewiFilterTabPage.TabIndex = 4;
            this.ewiFilterTabPage.Text = "E/W/I Filter";
            // 
            // ewiFilterControl1
            // 
            this.ewiFilterControl1.BackColor = System.Drawing.SystemColors.Info;
            this.ewiFilterControl1.ControlModified = false;
            this.ewiFilterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ewiFilterControl1.Location = new System.Drawing.Point (3, 3);
            this.ewiFilterControl1.Name = "ewiFilterControl1";
            this.ewiFilterControl1.Size = new System.Drawing.Size (1036, 411);
            this.ewiFilterControl1.TabIndex = 0;
            this.ewiFilterControl1.Load += new System.EventHandler(this.ewiFilterControl1_Load);
            // 
            // protocolSettingsTabPage
            // 
            this.protocolSettingsTabPage.ControlModified = false;
            this.protocolSettingsTabPage.Controls.Add(this.protocolSettingsPageHost);
            this.protocolSettingsTabPage.CustomText = "Protokoll Einstellungen";
            this.protocolSettingsTabPage.Location = new System.Drawing.Point (4, 22);
            this.protocolSettingsTabPage.Name = "protocolSettingsTabPage";
            this.protocolSettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.protocolSettingsTabPage.Size = new System.Drawing.Size (1042, 553);
            this.protocolSettingsTabPage.TabIndex = 5;
            this.protocolSettingsTabPage.Text = "Protokoll Einstellungen";
            this.protocolSettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // protocolSettingsPageHost
            // 
            this.protocolSettingsPageHost.BackColor = System.Drawing.SystemColors.Info;
            this.protocolSettingsPageHost.ControlModified = false;
            this.protocolSettingsPageHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.protocolSettingsPageHost.Location = new System.Drawing.Point (3, 3);
            this.protocolSettingsPageHost.Margin = new System.Windows.Forms.Padding(0);
            this.protocolSettingsPageHost.Name = "protocolSettingsPageHost";
            this.protocolSettingsPageHost.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.protocolSettingsPageHost.Size = new System.Drawing.Size (1036, 547);
            this.protocolSettingsPageHost.TabIndex = 0;
            this.protocolSettingsPageHost.Load += new System.EventHandler(this.protocolSettingsPageHost_Load);
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.Controls.Add(this.csButtonCancel);
            this.flowLayoutPanelButtons.Controls.Add(this.csButtonRead);
            this.flowLayoutPanelButtons.Controls.Add(this.csButtonSend);
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelButtons.Location = new System.Drawing.Point (3, 608);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Size = new System.Drawing.Size (1051, 29);
            this.flowLayoutPanelButtons.TabIndex = 16;
            // 
            // csButtonCancel
            // 
            this.csButtonCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.csButtonCancel.CustomText = "Abbrechen";
            this.csButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.csButtonCancel.Location = new System.Drawing.Point (973, 3);
            this.csButtonCancel.Name = "csButtonCancel";
            this.csButtonCancel.Size = new System.Drawing.Size (75, 23);
            this.csButtonCancel.TabIndex = 15;
            this.csButtonCancel.Text = "Abbrechen";
            this.csButtonCancel.UseVisualStyleBackColor = true;
            this.csButtonCancel.Click += new System.EventHandler(this.csButtonCancel_Click);
            // 
            // csButtonRead
            // 
            this.csButtonRead.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.csButtonRead.CustomText = "Auslesen";
            this.csButtonRead.Location = new System.Drawing.Point (892, 3);
            this.csButtonRead.Name = "csButtonRead";
            this.csButtonRead.Size = new System.Drawing.Size (75, 23);
            this.csButtonRead.TabIndex = 16;
            this.csButtonRead.Text = "Auslesen";
            this.csButtonRead.UseVisualStyleBackColor = true;
            this.csButtonRead.Click += new System.EventHandler(this.csButtonRead_Click);
            // 
            // csButtonSend
            // 
            this.csButtonSend.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.csButtonSend.CustomText = "Senden";
            this.csButtonSend.Location = new System.Drawing.Point (811, 3);
            this.csButtonSend.Name = "csButtonSend";
            this.csButtonSend.Size = new System.Drawing.Size (75, 23);
            this.csButtonSend.TabIndex = 14;
            this.csButtonSend.Text = "Senden";
            this.csButtonSend.UseVisualStyleBackColor = true;
            this.csButtonSend.Click += new System.EventHandler(this.csButtonSenden_Click);
            // 
            // CoCoDialogUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.AutoScrollMinSize = new System.Drawing.Size(1044, 625);
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.csTableLayoutPanel1);
            this.Name = "CoCoDialogUserControl";
            this.Size = new System.Drawing.Size (1057, 640);
            this.Load += new System.EventHandler(this.CoCoDialogUserControl_Load);
            this.csTableLayoutPanel1.ResumeLayout(false);
            this.csTableLayoutPanel1.PerformLayout();
            this.csTabControl.ResumeLayout(false);
            this.communicationResetControlTabPage.ResumeLayout(false);
            this.smsConfigurationtabPage.ResumeLayout(false);
            this.csEntryOutputTabPage.ResumeLayout(false);
            this.eventStorageControlTabPage.ResumeLayout(false);
            this.ewiFilterTabPage.ResumeLayout(false);
            this.protocolSettingsTabPage.ResumeLayout(false);
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The constructor leaves Send and Cancel disabled and enables Read only when the service
        /// reports a connection. Tab selection changes recompute Send and Cancel later.
        /// </summary>
        public CoCoDialogUserControl()
        {
            // This handler is attached before InitializeComponent so it sees controls added there.
            // ControlAdded fires only for direct children of this control, so nested tab pages are
            // not hooked here.
            this.ControlAdded += CoCoDialogUserControl_ControlAdded;
            // The only control that InitializeComponent adds directly to this one is
            // csTableLayoutPanel1, so that panel is the only control the ControlAdded handler
            // checks here.
            InitializeComponent ();
            // In the designer this returns before any service is queried, leaving all tabs in
            // place.
            if (CSGUIControls.ControlUtil.DesignMode) {
                return;
            }
            // The device info is queried once, at construction. The tab set is not adjusted later
            // if it changes.
            CoCoInfo info = BusconfigServiceFactory.BusconfigServiceInstance.GetCoCoInfo();
            // For this software number only the communication/reset tab is kept. The other tabs
            // are removed before any handler is attached.
            if (info.Softwarenumber == (int) CoCoSoftwareNumbers.eCoCoMobile) {
                this.csTabControl.TabPages.Remove (this.protocolSettingsTabPage);
                this.csTabControl.TabPages.Remove (this.smsConfigurationtabPage);
                this.csTabControl.TabPages.Remove (this.csEntryOutputTabPage);
                this.csTabControl.TabPages.Remove (this.eventStorageControlTabPage);
                this.csTabControl.TabPages.Remove (this.ewiFilterTabPage);
                this.csTabControl.TabPages.Remove (this.protocolSettingsTabPage);
            }
            // This is attached after the tab removals, so those removals do not run the button
            // logic.
            this.csTabControl.SelectedIndexChanged += new System.EventHandler (this.csTabControl_SelectedIndexChanged);
            this.service = CoCoDTOServiceFactory.getInstance ();
            // Read is enabled only here, from the connection state at construction time. Nothing
            // below updates it.
            this.csButtonRead.Enabled = this.service.IsConnected ();
            this.csButtonSend.Enabled = false;
            this.csButtonCancel.Enabled = false;
        }

        /// <summary>
        /// Any direct child that implements IModifiedControl reuses the tab-change handler, so an
        /// edit recomputes Send and Cancel for the selected tab.
        /// </summary>
        private void CoCoDialogUserControl_ControlAdded (object sender, ControlEventArgs e)
        {
            Control control = e.Control;
            Type type = typeof (IModifiedControl);
            if (type.IsInstanceOfType (control)) {
                ((IModifiedControl)control).ControlChanged += new System.EventHandler(this.csTabControl_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// This runs on tab switches and on ControlChanged from modified controls. On the
        /// communication tab, Send needs unsent edits on data read from the device, and Cancel
        /// needs edits. Other tabs also enable both buttons for unedited data loaded from a file,
        /// so it can be sent as it is.
        /// </summary>
        private void csTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            CSTabPage tabPage = (CSTabPage)this.csTabControl.SelectedTab;
            // SelectedTab is null while OnInitialUpdate holds the index at -1. That case takes the
            // else branch and disables both buttons.
            if (tabPage != null) {
                if (tabPage == this.communicationResetControlTabPage) {
                    // Example: an edit after Read (modified, ONLINE) enables Send and Cancel. An
                    // edit after a file load (modified, OFFLINE) enables only Cancel. This branch
                    // does not check the connection.
                    this.csButtonSend.Enabled = tabPage.IsModified () && tabPage.GetFileState () == FileState.ONLINE;
                    this.csButtonCancel.Enabled = tabPage.IsModified ();
                }
                else {
                    // Send still requires a live connection; see EnableButtons.
                    this.EnableButtons (tabPage.IsModified () || tabPage.GetFileState () == FileState.OFFLINE);
                }
            }
            else {
                this.EnableButtons (false);
            }
        }

        /// <summary>
        /// Cancel follows the flag alone. Send also needs a connection, so offline editing can be
        /// reverted but not sent.
        /// </summary>
        private void EnableButtons(bool flag)
        {
            this.csButtonSend.Enabled = flag && service.IsConnected ();
            this.csButtonCancel.Enabled = flag;
        }

        private void csButtonSenden_Click(object sender, System.EventArgs e)
        {
            // Only the selected tab is written. Edits on other tabs stay pending.
            WriteConfig ();
        }

        /// <summary>
        /// Reverting reloads the file that was last loaded or saved, if there is one. Otherwise it
        /// rereads the device. With neither, it only disables Cancel.
        /// </summary>
        private void csButtonCancel_Click(object sender, System.EventArgs e)
        {
            // A stored path reloads every tab from the file. The device branch rereads only the
            // selected tab.
            if (filePath != null) {
                ReadFromFile (filePath);
            }
            else if (service.IsConnected ()) {
                ReadConfig ();
            }
            // Cancel is disabled whatever the branch did, even if ReadFromFile logged a failure
            // and returned false.
            this.csButtonCancel.Enabled = false;
        }

        /// <summary>
        /// Clearing the path makes a later Cancel reread the device instead of a file.
        /// </summary>
        private void csButtonRead_Click(object sender, System.EventArgs e)
        {
            this.filePath = null;
            ReadConfig ();
        }

        /// <summary>
        /// This acts only on the selected tab. On an exception, including having no selected tab,
        /// the error is logged, and the file state and buttons stay as they were.
        /// </summary>
        private void ReadConfig()
        {
            try {
                CSTabPage tabPage = (CSTabPage)this.csTabControl.SelectedTab;
                tabPage.ReadConfig ();
                // ONLINE marks the tab's data as coming from the device. The communication tab's
                // Send rule requires this state.
                tabPage.SetFileState (FileState.ONLINE);
                // Freshly read data has nothing to send or revert, so both buttons go off.
                this.EnableButtons (false);
            }
            catch (Exception ex) {
                log.Error("ReadConfig failed", ex);
            }
        }

        /// <summary>
        /// A successful write marks the tab ONLINE and disables both buttons until the next edit.
        /// </summary>
        private void WriteConfig()
        {
            try {
                CSTabPage tabPage = (CSTabPage)this.csTabControl.SelectedTab;
                // If the write throws, the tab keeps its previous FileState, and the buttons stay
                // enabled so the send can be retried.
                tabPage.WriteConfig ();
                tabPage.SetFileState (FileState.ONLINE);
                this.EnableButtons (false);
            }
            catch (Exception ex) {
                log.Error("WriteConfig failed", ex);
            }
        }

        /// <summary>
        /// The path is stored before loading, so even a failed load makes Cancel retry this path.
        /// Tabs are filled in order. If a later tab throws, the earlier tabs already hold file data
        /// marked OFFLINE, and false is returned.
        /// </summary>
        public bool ReadFromFile(string path)
        {
            this.filePath = path;
            try {
                // If parsing fails here, no tab has been changed yet. Only filePath has been
                // updated.
                CoCoDTOObject dto = CoCoDTOObject.ReadFromFile (path);
                  
                communicationResetControl.setCommunicationResetDTO (dto.CommunicationReset);
                // OFFLINE marks the data as loaded from a file. On the other tabs, this state
                // enables Send and Cancel even without edits.
                communicationResetControl.FileState = FileState.OFFLINE;

                // The SMS control takes its config and destination list as one wrapper object, so
                // both parts of dto.Sms are packed together.
                SMSConfigurationControl.SMSConfigWrapper smsConfigWrapper = new SMSConfigurationControl.SMSConfigWrapper ();
                smsConfigWrapper.SmsConfigDTO = dto.Sms.SmsConfig;
                smsConfigWrapper.SmsDestinationDTOs = dto.Sms.SmsDestinations;
                this.csSMSConfigurationControl.SetSMSConfigWrapper (smsConfigWrapper);
                this.csSMSConfigurationControl.FileState = FileState.OFFLINE;

                // Entries and outputs are passed together in one wrapper, the same way.
                EntryConfigurationControl.EntryOutputConfigWrapper entryOutputConfigWrapper = new EntryConfigurationControl.EntryOutputConfigWrapper();
                entryOutputConfigWrapper.EntryDTOs = dto.EntryDTOs;
                entryOutputConfigWrapper.OutputDTOs = dto.OutputDTOs;
                this.entryConfigurationControl.SetEntryOutputConfigWrapper (entryOutputConfigWrapper);
                this.entryConfigurationControl.FileState = FileState.OFFLINE;

                this.eventStorageControl.setEventStorageDTO (dto.EventStorageDTO);
                this.eventStorageControl.FileState = FileState.OFFLINE;

                    this.ewiFilterControl1.setEWIListDTO (dto.EwiListDTO);
                this.ewiFilterControl1.FileState = FileState.OFFLINE;

                    protocolSettingsPageHost.setOfflineLogParameterDTO(dto.OfflineLogParameterDTO);
                protocolSettingsPageHost.FileState = FileState.OFFLINE;
            }
            catch (Exception ex) {
                log.Error("load failed:" + path, ex);
                return false;
            }
            // True only when all six tabs were filled without an exception.
            return true;
        }

        /// <summary>
        /// Marks all six tab controls as holding device data. The buttons are not recomputed until
        /// the next tab change, a ControlChanged event or OnInitialUpdate.
        /// </summary>
        public void Init4Communication()
        {
            this.communicationResetControl.FileState = FileState.ONLINE;
            this.csSMSConfigurationControl.FileState = FileState.ONLINE;
            this.entryConfigurationControl.FileState = FileState.ONLINE;
            this.eventStorageControl.FileState = FileState.ONLINE;
            this.ewiFilterControl1.FileState = FileState.ONLINE;
            this.protocolSettingsPageHost.FileState = FileState.ONLINE;
        }

        /// <summary>
        /// FILE_NEW is neither ONLINE nor OFFLINE. On most tabs the buttons then follow edits
        /// alone, and on the communication tab Send stays off until a Read or a successful Send
        /// sets ONLINE.
        /// </summary>
        public void InitFileNew()
        {
            this.communicationResetControl.FileState = FileState.FILE_NEW;
            this.csSMSConfigurationControl.FileState = FileState.FILE_NEW;
            this.entryConfigurationControl.FileState = FileState.FILE_NEW;
            this.eventStorageControl.FileState = FileState.FILE_NEW;
            this.ewiFilterControl1.FileState = FileState.FILE_NEW;
            this.protocolSettingsPageHost.FileState = FileState.FILE_NEW;
        }

        /// <summary>
        /// The path is stored even if saving fails. Each tab's current values are collected into
        /// one object, and the file is written only after all of them are read. Any exception is
        /// logged and returns false.
        /// </summary>
        public bool WriteToFile(string path)
        {
            this.filePath = path;
            try {
                CoCoDTOObject dto = new CoCoDTOObject ();
                  
                // Each getter returns the values currently shown in its control, including unsent
                // edits.
                dto.CommunicationReset = this.communicationResetControl.getCommunicationResetDTO ();

                SMSConfigurationControl.SMSConfigWrapper smsConfigWrapper = this.csSMSConfigurationControl.GetSMSConfigWrapper ();
                dto.Sms.SmsConfig = smsConfigWrapper.SmsConfigDTO;
                dto.Sms.SmsDestinations = smsConfigWrapper.SmsDestinationDTOs;

                EntryConfigurationControl.EntryOutputConfigWrapper entryOutputConfigWrapper = this.entryConfigurationControl.GetEntryOutputConfigWrapper ();
                dto.EntryDTOs = entryOutputConfigWrapper.EntryDTOs;
                dto.OutputDTOs = entryOutputConfigWrapper.OutputDTOs;

                dto.EventStorageDTO = this.eventStorageControl.getEventStorageDTO ();
                dto.EwiListDTO = this.ewiFilterControl1.getEWIListDTO ();
                   
                    dto.OfflineLogParameterDTO = this.protocolSettingsPageHost.getOfflineLogParameterDTO();

                CoCoDTOObject.WriteToFile (dto, path);
            }
            catch(Exception ex) {
                log.Error("save failed:" + path, ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only Ctrl+P with no other modifier is handled. Cancelling the dialog leaves expert
        /// parameters unchanged. Any other entry enables or disables them, depending on the
        /// comparison.
        /// </summary>
        public void keydown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Control.ModifierKeys is read at the time of the event rather than from e. The
            // equality test rejects combinations such as Ctrl+Shift+P.
            if (Control.ModifierKeys == (Keys.Control) && e.KeyCode == Keys.P) {
                // Marking the key handled stops further processing of Ctrl+P after this check.
                e.Handled = true;
                Ask4Password dialog = new Ask4Password();
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                    return;
                }
                const string correctPassword = "1234";
                // The entered text is compared to the constant with a case-sensitive ordinal
                // Equals. A mismatch calls callEnableExpertParams(false), which disables expert
                // parameters again on every reachable tab.
                this.callEnableExpertParams(dialog.getPassword().Equals(correctPassword));
            }
        }

        /// <summary>
        /// This walks the tab pages directly in the tab control. Only a page that itself implements
        /// IExpertEnable is switched. Removed tabs are not reached.
        /// </summary>
        public void callEnableExpertParams(bool flag)
        {
            Type type = typeof(IExpertEnable);
            // The tab control's Controls collection holds its tab pages, so the controls nested
            // inside each page are not tested.
            foreach (Control control in this.csTabControl.Controls) {
                if (type.IsInstanceOfType (control)) {
                    ((IExpertEnable)control).EnableExpertParams (flag);
                }
            }
        }

        /// <summary>
        /// Setting the index to -1 first guarantees that SelectedIndexChanged fires for index 0,
        /// even when it is already selected, so the buttons get recomputed.
        /// </summary>
        public void OnInitialUpdate()
        {
            this.csTabControl.SelectedIndex = -1;
            // Index 0 always exists, because the communication tab is never removed in the
            // constructor.
            this.csTabControl.SelectedIndex = 0;
        }

        private void CoCoDialogUserControl_Load (object sender, System.EventArgs e)
        {

        }
        
        private void ewiFilterControl1_Load(object sender, System.EventArgs e)
        {

        }

        private void csSMSConfigurationControl_Load(object sender, System.EventArgs e)
        {

        }

        private void protocolSettingsPageHost_Load(object sender, System.EventArgs e)
        {

        }
    }
}
