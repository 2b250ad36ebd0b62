using CSGUIControls;

namespace CoCoDialogs
{
    partial class EntryNestedControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.csGroupBoxEntry = new CSGUIControls.CSGroupBox(this.components);
            this.csComboBoxFactor = new CSGUIControls.CSComboBox(this.components);
            this.csLabelFactor = new CSGUIControls.CSLabel(this.components);
            this.csComboBoxDimension = new CSGUIControls.CSComboBox(this.components);
            this.csLabelEntryMessageSend = new CSGUIControls.CSLabel(this.components);
            this.csLabelDimension = new CSGUIControls.CSLabel(this.components);
            this.csLabelEntry = new CSGUIControls.CSLabel(this.components);
            this.csTextBoxDisplayValue = new CSGUIControls.CSNumericTextBox(this.components);
            this.csLabelDisplayValue = new CSGUIControls.CSLabel(this.components);
            this.csCheckBoxReset = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxStatus = new CSGUIControls.CSCheckBox(this.components);
            this.csLabelAllDays = new CSGUIControls.CSLabel(this.components);
            this.csNumericTextBoxAllDays = new CSGUIControls.CSNumericTextBox(this.components);
            this.csCheckBoxAllDays = new CSGUIControls.CSCheckBox(this.components);
            this.csTextBoxSMSText = new CSGUIControls.CSTextBox(this.components);
            this.csLabelSMSText = new CSGUIControls.CSLabel(this.components);
            this.csLabelEntryTimesClosed = new CSGUIControls.CSLabel(this.components);
            this.csNumericTextBoxEntryTimesClosed = new CSGUIControls.CSNumericTextBox(this.components);
            this.csCheckBoxEntryTimesClosed = new CSGUIControls.CSCheckBox(this.components);
            this.csLabelEntryOpenMinutes = new CSGUIControls.CSLabel(this.components);
            this.csNumericTextBoxEntryOpenMinutes = new CSGUIControls.CSNumericTextBox(this.components);
            this.csCheckBoxEntryOpenMinutes = new CSGUIControls.CSCheckBox(this.components);
            this.csLabelEntryClosedMinutes = new CSGUIControls.CSLabel(this.components);
            this.csNumericTextBoxEntryClosedMinutes = new CSGUIControls.CSNumericTextBox(this.components);
            this.csCheckBoxEntryClosedMinutes = new CSGUIControls.CSCheckBox(this.components);
            this.csLabel1 = new CSGUIControls.CSLabel(this.components);
            this.toolTipSMSText = new System.Windows.Forms.ToolTip(this.components);
            this.csGroupBoxEntry.InnerPanel.SuspendLayout();
            this.csGroupBoxEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // csGroupBoxEntry
            // 
            this.csGroupBoxEntry.ControlModified = true;
            this.csGroupBoxEntry.CustomText = "";
            this.csGroupBoxEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // csGroupBoxEntry.InnerPanel
            // 
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csComboBoxFactor);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelFactor);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csComboBoxDimension);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelEntryMessageSend);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelDimension);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelEntry);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csTextBoxDisplayValue);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelDisplayValue);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csCheckBoxReset);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csCheckBoxStatus);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelAllDays);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csNumericTextBoxAllDays);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csCheckBoxAllDays);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csTextBoxSMSText);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelSMSText);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelEntryTimesClosed);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csNumericTextBoxEntryTimesClosed);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csCheckBoxEntryTimesClosed);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelEntryOpenMinutes);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csNumericTextBoxEntryOpenMinutes);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csCheckBoxEntryOpenMinutes);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csLabelEntryClosedMinutes);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csNumericTextBoxEntryClosedMinutes);
            this.csGroupBoxEntry.InnerPanel.Controls.Add(this.csCheckBoxEntryClosedMinutes);
            this.csGroupBoxEntry.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxEntry.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxEntry.InnerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.csGroupBoxEntry.InnerPanel.Name = "InnerPanel";
            this.csGroupBoxEntry.InnerPanel.Size = new System.Drawing.Size(334, 306);
            this.csGroupBoxEntry.InnerPanel.TabIndex = 0;
            this.csGroupBoxEntry.InnerPanel.TabStop = false;
            this.csGroupBoxEntry.InnerPanel.Enter += new System.EventHandler(this.GroupBox_Enter);
            this.csGroupBoxEntry.Location = new System.Drawing.Point(3, 3);
            this.csGroupBoxEntry.Margin = new System.Windows.Forms.Padding(0);
            this.csGroupBoxEntry.Name = "csGroupBoxEntry";
            this.csGroupBoxEntry.Size = new System.Drawing.Size(334, 306);
            this.csGroupBoxEntry.TabIndex = 0;
            this.csGroupBoxEntry.Title = "";
            // 
            // csComboBoxFactor
            // 
            this.csComboBoxFactor.ControlModified = false;
            this.csComboBoxFactor.FormattingEnabled = true;
            this.csComboBoxFactor.Location = new System.Drawing.Point(227, 277);
            this.csComboBoxFactor.Name = "csComboBoxFactor";
            this.csComboBoxFactor.Size = new System.Drawing.Size(93, 21);
            this.csComboBoxFactor.TabIndex = 3;
            // 
            // csLabelFactor
            // 
            this.csLabelFactor.AutoSize = true;
            this.csLabelFactor.CustomText = "Faktor";
            this.csLabelFactor.Location = new System.Drawing.Point(160, 280);
            this.csLabelFactor.Name = "csLabelFactor";
            this.csLabelFactor.Size = new System.Drawing.Size(37, 13);
            this.csLabelFactor.TabIndex = 1;
            this.csLabelFactor.Text = "Faktor";
            // 
            // csComboBoxDimension
            // 
            this.csComboBoxDimension.ControlModified = false;
            this.csComboBoxDimension.FormattingEnabled = true;
            this.csComboBoxDimension.Location = new System.Drawing.Point(227, 250);
            this.csComboBoxDimension.Name = "csComboBoxDimension";
            this.csComboBoxDimension.Size = new System.Drawing.Size(93, 21);
            this.csComboBoxDimension.TabIndex = 2;
            // 
            // csLabelEntryMessageSend
            // 
            this.csLabelEntryMessageSend.AutoSize = true;
            this.csLabelEntryMessageSend.CustomText = "=> Nachricht wird gesendet, wenn";
            this.csLabelEntryMessageSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csLabelEntryMessageSend.Location = new System.Drawing.Point(74, 13);
            this.csLabelEntryMessageSend.Name = "csLabelEntryMessageSend";
            this.csLabelEntryMessageSend.Size = new System.Drawing.Size(201, 13);
            this.csLabelEntryMessageSend.TabIndex = 21;
            this.csLabelEntryMessageSend.Text = "=> Nachricht wird gesendet, wenn";
            // 
            // csLabelDimension
            // 
            this.csLabelDimension.AutoSize = true;
            this.csLabelDimension.CustomText = "Einheit";
            this.csLabelDimension.Location = new System.Drawing.Point(160, 253);
            this.csLabelDimension.Name = "csLabelDimension";
            this.csLabelDimension.Size = new System.Drawing.Size(39, 13);
            this.csLabelDimension.TabIndex = 0;
            this.csLabelDimension.Text = "Einheit";
            // 
            // csLabelEntry
            // 
            this.csLabelEntry.AutoSize = true;
            this.csLabelEntry.CustomText = "undefined";
            this.csLabelEntry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csLabelEntry.Location = new System.Drawing.Point(5, 13);
            this.csLabelEntry.Name = "csLabelEntry";
            this.csLabelEntry.Size = new System.Drawing.Size(63, 13);
            this.csLabelEntry.TabIndex = 20;
            this.csLabelEntry.Text = "undefined";
            // 
            // csTextBoxDisplayValue
            // 
            this.csTextBoxDisplayValue.ControlModified = true;
            this.csTextBoxDisplayValue.IntValue = 0;
            this.csTextBoxDisplayValue.Location = new System.Drawing.Point(89, 250);
            this.csTextBoxDisplayValue.MaxValue = 0;
            this.csTextBoxDisplayValue.MinValue = 0;
            this.csTextBoxDisplayValue.Name = "csTextBoxDisplayValue";
            this.csTextBoxDisplayValue.ReadOnly = true;
            this.csTextBoxDisplayValue.Size = new System.Drawing.Size(52, 20);
            this.csTextBoxDisplayValue.TabIndex = 18;
            this.csTextBoxDisplayValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // csLabelDisplayValue
            // 
            this.csLabelDisplayValue.AutoSize = true;
            this.csLabelDisplayValue.CustomText = "Anzeigewert";
            this.csLabelDisplayValue.Location = new System.Drawing.Point(9, 253);
            this.csLabelDisplayValue.Name = "csLabelDisplayValue";
            this.csLabelDisplayValue.Size = new System.Drawing.Size(65, 13);
            this.csLabelDisplayValue.TabIndex = 17;
            this.csLabelDisplayValue.Text = "Anzeigewert";
            // 
            // csCheckBoxReset
            // 
            this.csCheckBoxReset.ControlModified = false;
            this.csCheckBoxReset.CustomText = "Reset";
            this.csCheckBoxReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csCheckBoxReset.Location = new System.Drawing.Point(240, 202);
            this.csCheckBoxReset.Name = "csCheckBoxReset";
            this.csCheckBoxReset.Size = new System.Drawing.Size(80, 23);
            this.csCheckBoxReset.TabIndex = 16;
            this.csCheckBoxReset.Text = "Reset";
            this.csCheckBoxReset.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxStatus
            // 
            this.csCheckBoxStatus.AutoCheck = false;
            this.csCheckBoxStatus.ControlModified = false;
            this.csCheckBoxStatus.CustomText = "Status";
            this.csCheckBoxStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csCheckBoxStatus.Location = new System.Drawing.Point(12, 202);
            this.csCheckBoxStatus.Name = "csCheckBoxStatus";
            this.csCheckBoxStatus.Size = new System.Drawing.Size(80, 23);
            this.csCheckBoxStatus.TabIndex = 15;
            this.csCheckBoxStatus.Text = "Status";
            this.csCheckBoxStatus.UseVisualStyleBackColor = true;
            // 
            // csLabelAllDays
            // 
            this.csLabelAllDays.AutoSize = true;
            this.csLabelAllDays.CustomText = "Tage";
            this.csLabelAllDays.Location = new System.Drawing.Point(147, 128);
            this.csLabelAllDays.Name = "csLabelAllDays";
            this.csLabelAllDays.Size = new System.Drawing.Size(32, 13);
            this.csLabelAllDays.TabIndex = 14;
            this.csLabelAllDays.Text = "Tage";
            // 
            // csNumericTextBoxAllDays
            // 
            this.csNumericTextBoxAllDays.ControlModified = true;
            this.csNumericTextBoxAllDays.IntValue = 0;
            this.csNumericTextBoxAllDays.Location = new System.Drawing.Point(100, 124);
            this.csNumericTextBoxAllDays.MaxValue = 255;
            this.csNumericTextBoxAllDays.MinValue = 0;
            this.csNumericTextBoxAllDays.Name = "csNumericTextBoxAllDays";
            this.csNumericTextBoxAllDays.Size = new System.Drawing.Size(40, 20);
            this.csNumericTextBoxAllDays.TabIndex = 13;
            this.csNumericTextBoxAllDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // csCheckBoxAllDays
            // 
            this.csCheckBoxAllDays.ControlModified = false;
            this.csCheckBoxAllDays.CustomText = "Alle";
            this.csCheckBoxAllDays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csCheckBoxAllDays.Location = new System.Drawing.Point(8, 122);
            this.csCheckBoxAllDays.Name = "csCheckBoxAllDays";
            this.csCheckBoxAllDays.Size = new System.Drawing.Size(80, 23);
            this.csCheckBoxAllDays.TabIndex = 12;
            this.csCheckBoxAllDays.Text = "Alle";
            this.csCheckBoxAllDays.UseVisualStyleBackColor = true;
            // 
            // csTextBoxSMSText
            // 
            this.csTextBoxSMSText.ControlModified = true;
            this.csTextBoxSMSText.Location = new System.Drawing.Point(100, 154);
            this.csTextBoxSMSText.MaxLength = 40;
            this.csTextBoxSMSText.Multiline = true;
            this.csTextBoxSMSText.Name = "csTextBoxSMSText";
            this.csTextBoxSMSText.Size = new System.Drawing.Size(220, 38);
            this.csTextBoxSMSText.TabIndex = 11;
            // 
            // csLabelSMSText
            // 
            this.csLabelSMSText.AutoSize = true;
            this.csLabelSMSText.CustomText = "SMS Text";
            this.csLabelSMSText.Location = new System.Drawing.Point(9, 157);
            this.csLabelSMSText.Name = "csLabelSMSText";
            this.csLabelSMSText.Size = new System.Drawing.Size(54, 13);
            this.csLabelSMSText.TabIndex = 10;
            this.csLabelSMSText.Text = "SMS Text";
            // 
            // csLabelEntryTimesClosed
            // 
            this.csLabelEntryTimesClosed.AutoSize = true;
            this.csLabelEntryTimesClosed.CustomText = "Mal geschlossen (Zähler)";
            this.csLabelEntryTimesClosed.Location = new System.Drawing.Point(147, 102);
            this.csLabelEntryTimesClosed.Name = "csLabelEntryTimesClosed";
            this.csLabelEntryTimesClosed.Size = new System.Drawing.Size(125, 13);
            this.csLabelEntryTimesClosed.TabIndex = 9;
            this.csLabelEntryTimesClosed.Text = "Mal geschlossen (Zähler)";
            // 
            // csNumericTextBoxEntryTimesClosed
            // 
            this.csNumericTextBoxEntryTimesClosed.ControlModified = true;
            this.csNumericTextBoxEntryTimesClosed.IntValue = 0;
            this.csNumericTextBoxEntryTimesClosed.Location = new System.Drawing.Point(100, 98);
            this.csNumericTextBoxEntryTimesClosed.MaxValue = 255;
            this.csNumericTextBoxEntryTimesClosed.MinValue = 0;
            this.csNumericTextBoxEntryTimesClosed.Name = "csNumericTextBoxEntryTimesClosed";
            this.csNumericTextBoxEntryTimesClosed.Size = new System.Drawing.Size(40, 20);
            this.csNumericTextBoxEntryTimesClosed.TabIndex = 8;
            this.csNumericTextBoxEntryTimesClosed.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // csCheckBoxEntryTimesClosed
            // 
            this.csCheckBoxEntryTimesClosed.ControlModified = false;
            this.csCheckBoxEntryTimesClosed.CustomText = "Eingang";
            this.csCheckBoxEntryTimesClosed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csCheckBoxEntryTimesClosed.Location = new System.Drawing.Point(8, 96);
            this.csCheckBoxEntryTimesClosed.Name = "csCheckBoxEntryTimesClosed";
            this.csCheckBoxEntryTimesClosed.Size = new System.Drawing.Size(80, 23);
            this.csCheckBoxEntryTimesClosed.TabIndex = 7;
            this.csCheckBoxEntryTimesClosed.Text = "Eingang";
            this.csCheckBoxEntryTimesClosed.UseVisualStyleBackColor = true;
            // 
            // csLabelEntryOpenMinutes
            // 
            this.csLabelEntryOpenMinutes.AutoSize = true;
            this.csLabelEntryOpenMinutes.CustomText = "Minuten geöffnet (Öffner)";
            this.csLabelEntryOpenMinutes.Location = new System.Drawing.Point(147, 73);
            this.csLabelEntryOpenMinutes.Name = "csLabelEntryOpenMinutes";
            this.csLabelEntryOpenMinutes.Size = new System.Drawing.Size(125, 13);
            this.csLabelEntryOpenMinutes.TabIndex = 6;
            this.csLabelEntryOpenMinutes.Text = "Minuten geöffnet (Öffner)";
            // 
            // csNumericTextBoxEntryOpenMinutes
            // 
            this.csNumericTextBoxEntryOpenMinutes.ControlModified = true;
            this.csNumericTextBoxEntryOpenMinutes.IntValue = 0;
            this.csNumericTextBoxEntryOpenMinutes.Location = new System.Drawing.Point(100, 69);
            this.csNumericTextBoxEntryOpenMinutes.MaxValue = 255;
            this.csNumericTextBoxEntryOpenMinutes.MinValue = 0;
            this.csNumericTextBoxEntryOpenMinutes.Name = "csNumericTextBoxEntryOpenMinutes";
            this.csNumericTextBoxEntryOpenMinutes.Size = new System.Drawing.Size(40, 20);
            this.csNumericTextBoxEntryOpenMinutes.TabIndex = 5;
            this.csNumericTextBoxEntryOpenMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // csCheckBoxEntryOpenMinutes
            // 
            this.csCheckBoxEntryOpenMinutes.ControlModified = false;
            this.csCheckBoxEntryOpenMinutes.CustomText = "Eingang";
            this.csCheckBoxEntryOpenMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csCheckBoxEntryOpenMinutes.Location = new System.Drawing.Point(8, 67);
            this.csCheckBoxEntryOpenMinutes.Name = "csCheckBoxEntryOpenMinutes";
            this.csCheckBoxEntryOpenMinutes.Size = new System.Drawing.Size(80, 23);
            this.csCheckBoxEntryOpenMinutes.TabIndex = 4;
            this.csCheckBoxEntryOpenMinutes.Text = "Eingang";
            this.csCheckBoxEntryOpenMinutes.UseVisualStyleBackColor = true;
            // 
            // csLabelEntryClosedMinutes
            // 
            this.csLabelEntryClosedMinutes.AutoSize = true;
            this.csLabelEntryClosedMinutes.CustomText = "Minuten geschlossen (Schliesser)";
            this.csLabelEntryClosedMinutes.Location = new System.Drawing.Point(147, 47);
            this.csLabelEntryClosedMinutes.Name = "csLabelEntryClosedMinutes";
            this.csLabelEntryClosedMinutes.Size = new System.Drawing.Size(164, 13);
            this.csLabelEntryClosedMinutes.TabIndex = 3;
            this.csLabelEntryClosedMinutes.Text = "Minuten geschlossen (Schliesser)";
            // 
            // csNumericTextBoxEntryClosedMinutes
            // 
            this.csNumericTextBoxEntryClosedMinutes.ControlModified = true;
            this.csNumericTextBoxEntryClosedMinutes.IntValue = 0;
            this.csNumericTextBoxEntryClosedMinutes.Location = new System.Drawing.Point(100, 43);
            this.csNumericTextBoxEntryClosedMinutes.MaxValue = 255;
            this.csNumericTextBoxEntryClosedMinutes.MinValue = 0;
            this.csNumericTextBoxEntryClosedMinutes.Name = "csNumericTextBoxEntryClosedMinutes";
            this.csNumericTextBoxEntryClosedMinutes.Size = new System.Drawing.Size(40, 20);
            this.csNumericTextBoxEntryClosedMinutes.TabIndex = 2;
            this.csNumericTextBoxEntryClosedMinutes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // csCheckBoxEntryClosedMinutes
            // 
            this.csCheckBoxEntryClosedMinutes.ControlModified = false;
            this.csCheckBoxEntryClosedMinutes.CustomText = "Eingang";
            this.csCheckBoxEntryClosedMinutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csCheckBoxEntryClosedMinutes.Location = new System.Drawing.Point(8, 41);
            this.csCheckBoxEntryClosedMinutes.Name = "csCheckBoxEntryClosedMinutes";
            this.csCheckBoxEntryClosedMinutes.Size = new System.Drawing.Size(80, 23);
            this.csCheckBoxEntryClosedMinutes.TabIndex = 1;
            this.csCheckBoxEntryClosedMinutes.Text = "Eingang";
            this.csCheckBoxEntryClosedMinutes.UseVisualStyleBackColor = true;
            // 
            // csLabel1
            // 
            this.csLabel1.AutoSize = true;
            this.csLabel1.CustomText = "Anzeigewert";
            this.csLabel1.Location = new System.Drawing.Point(86, 231);
            this.csLabel1.Name = "csLabel1";
            this.csLabel1.Size = new System.Drawing.Size(65, 13);
            this.csLabel1.TabIndex = 23;
            this.csLabel1.Text = "Anzeigewert";
            // 
            // EntryNestedControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.csGroupBoxEntry);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(340, 312);
            this.Name = "EntryNestedControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(340, 312);
            this.Load += new System.EventHandler(this.EntryNestedControl_Load);
            this.csGroupBoxEntry.InnerPanel.ResumeLayout(false);
            this.csGroupBoxEntry.InnerPanel.PerformLayout();
            this.csGroupBoxEntry.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CSGroupBox csGroupBoxEntry;
        private CSCheckBox csCheckBoxEntryClosedMinutes;
        private CSLabel csLabelEntryClosedMinutes;
        private CSNumericTextBox csNumericTextBoxEntryClosedMinutes;
        private CSLabel csLabelEntryOpenMinutes;
        private CSNumericTextBox csNumericTextBoxEntryOpenMinutes;
        private CSCheckBox csCheckBoxEntryOpenMinutes;
        private CSLabel csLabelEntryTimesClosed;
        private CSNumericTextBox csNumericTextBoxEntryTimesClosed;
        private CSCheckBox csCheckBoxEntryTimesClosed;
        private CSLabel csLabelSMSText;
        private CSTextBox csTextBoxSMSText;
        private CSLabel csLabelAllDays;
        private CSNumericTextBox csNumericTextBoxAllDays;
        private CSCheckBox csCheckBoxAllDays;
        private CSCheckBox csCheckBoxStatus;
        private CSCheckBox csCheckBoxReset;
        private CSNumericTextBox csTextBoxDisplayValue;
        private CSLabel csLabelDisplayValue;
        private CSLabel csLabelEntry;
        private CSLabel csLabelEntryMessageSend;
        private CSComboBox csComboBoxFactor;
        private CSComboBox csComboBoxDimension;
        private CSLabel csLabelFactor;
        private CSLabel csLabelDimension;
        private CSLabel csLabel1;
        private System.Windows.Forms.ToolTip toolTipSMSText;
    }
}
