namespace CoCoDialogs
{
    partial class SMSConfigurationControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.csTableLayoutPanelMain = new CSGUIControls.CSTableLayoutPanel();
            this.csGroupBoxSMSText = new CSGUIControls.CSGroupBox(this.components);
            this.csLabelSMSTextLimitDesc2 = new CSGUIControls.CSLabel(this.components);
            this.csTextBoxSMSText = new CSGUIControls.CSTextBox(this.components);
            this.csLabelSMSTextLimitDesc1 = new CSGUIControls.CSLabel(this.components);
            this.csLabelSMSText = new CSGUIControls.CSLabel(this.components);
            this.csGroupBoxSpecialFkt = new CSGUIControls.CSGroupBox(this.components);
            this.csCheckBoxMessageOnErrorFree = new CSGUIControls.CSCheckBox(this.components);
            this.csLabelSonderfunktionen = new CSGUIControls.CSLabel(this.components);
            this.csCheckBoxErrorRepeat24 = new CSGUIControls.CSCheckBox(this.components);
            this.csPanelSMSDestinations = new CSGUIControls.CSPanel(this.components);
            this.csTableLayoutPanelSMSDestinations = new CSGUIControls.CSTableLayoutPanel();
            this.csSMSDestinationNestedControl1 = new SMSDestinationNestedControl();
            this.csSMSDestinationNestedControl5 = new SMSDestinationNestedControl();
            this.csSMSDestinationNestedControl4 = new SMSDestinationNestedControl();
            this.csSMSDestinationNestedControl3 = new SMSDestinationNestedControl();
            this.csSMSDestinationNestedControl2 = new SMSDestinationNestedControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.csTableLayoutPanelMain.SuspendLayout();
            this.csGroupBoxSMSText.InnerPanel.SuspendLayout();
            this.csGroupBoxSMSText.SuspendLayout();
            this.csGroupBoxSpecialFkt.InnerPanel.SuspendLayout();
            this.csGroupBoxSpecialFkt.SuspendLayout();
            this.csPanelSMSDestinations.InnerPanel.SuspendLayout();
            this.csPanelSMSDestinations.SuspendLayout();
            this.csTableLayoutPanelSMSDestinations.SuspendLayout();
            this.SuspendLayout();
            // 
            // csTableLayoutPanelMain
            // 
            this.csTableLayoutPanelMain.ColumnCount = 1;
            this.csTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.csTableLayoutPanelMain.ControlModified = false;
            this.csTableLayoutPanelMain.Controls.Add(this.csGroupBoxSMSText, 0, 0);
            this.csTableLayoutPanelMain.Controls.Add(this.csGroupBoxSpecialFkt, 0, 2);
            this.csTableLayoutPanelMain.Controls.Add(this.csPanelSMSDestinations, 0, 1);
            this.csTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.csTableLayoutPanelMain.Name = "csTableLayoutPanelMain";
            this.csTableLayoutPanelMain.RowCount = 3;
            this.csTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.csTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanelMain.Size = new System.Drawing.Size(808, 579);
            this.csTableLayoutPanelMain.TabIndex = 3;
            // 
            // csGroupBoxSMSText
            // 
            this.csGroupBoxSMSText.ControlModified = false;
            this.csGroupBoxSMSText.CustomText = "";
            this.csGroupBoxSMSText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxSMSText.InnerPanel.Controls.Add(this.csLabelSMSTextLimitDesc2);
            this.csGroupBoxSMSText.InnerPanel.Controls.Add(this.csTextBoxSMSText);
            this.csGroupBoxSMSText.InnerPanel.Controls.Add(this.csLabelSMSTextLimitDesc1);
            this.csGroupBoxSMSText.InnerPanel.Controls.Add(this.csLabelSMSText);
            this.csGroupBoxSMSText.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxSMSText.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxSMSText.InnerPanel.Name = "InnerPanel";
            this.csGroupBoxSMSText.InnerPanel.Size = new System.Drawing.Size(802, 94);
            this.csGroupBoxSMSText.InnerPanel.TabIndex = 0;
            this.csGroupBoxSMSText.InnerPanel.TabStop = false;
            this.csGroupBoxSMSText.Location = new System.Drawing.Point(3, 3);
            this.csGroupBoxSMSText.Name = "csGroupBoxSMSText";
            this.csGroupBoxSMSText.Size = new System.Drawing.Size(802, 94);
            this.csGroupBoxSMSText.TabIndex = 0;
            this.csGroupBoxSMSText.Title = "";
            // 
            // csLabelSMSTextLimitDesc2
            // 
            this.csLabelSMSTextLimitDesc2.AutoSize = true;
            this.csLabelSMSTextLimitDesc2.CustomText = "keine Umlaute/Sonderzeichen";
            this.csLabelSMSTextLimitDesc2.Location = new System.Drawing.Point(551, 64);
            this.csLabelSMSTextLimitDesc2.Name = "csLabelSMSTextLimitDesc2";
            this.csLabelSMSTextLimitDesc2.Size = new System.Drawing.Size(151, 13);
            this.csLabelSMSTextLimitDesc2.TabIndex = 3;
            this.csLabelSMSTextLimitDesc2.Text = "keine Umlaute/Sonderzeichen";
            // 
            // csTextBoxSMSText
            // 
            this.csTextBoxSMSText.ControlModified = false;
            this.csTextBoxSMSText.Location = new System.Drawing.Point(21, 43);
            this.csTextBoxSMSText.MaxLength = 40;
            this.csTextBoxSMSText.Multiline = true;
            this.csTextBoxSMSText.Name = "csTextBoxSMSText";
            this.csTextBoxSMSText.Size = new System.Drawing.Size(524, 34);
            this.csTextBoxSMSText.TabIndex = 1;
            // 
            // csLabelSMSTextLimitDesc1
            // 
            this.csLabelSMSTextLimitDesc1.AutoSize = true;
            this.csLabelSMSTextLimitDesc1.CustomText = "maximal 40 Zeichen";
            this.csLabelSMSTextLimitDesc1.Location = new System.Drawing.Point(551, 43);
            this.csLabelSMSTextLimitDesc1.Name = "csLabelSMSTextLimitDesc1";
            this.csLabelSMSTextLimitDesc1.Size = new System.Drawing.Size(101, 13);
            this.csLabelSMSTextLimitDesc1.TabIndex = 2;
            this.csLabelSMSTextLimitDesc1.Text = "maximal 40 Zeichen";
            // 
            // csLabelSMSText
            // 
            this.csLabelSMSText.AutoSize = true;
            this.csLabelSMSText.CustomText = "Heizanlage / Anschrift (dieser Text wird mit jeder Nachricht gesendet)";
            this.csLabelSMSText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csLabelSMSText.Location = new System.Drawing.Point(15, 15);
            this.csLabelSMSText.Name = "csLabelSMSText";
            this.csLabelSMSText.Size = new System.Drawing.Size(403, 13);
            this.csLabelSMSText.TabIndex = 0;
            this.csLabelSMSText.Text = "Heizanlage / Anschrift (dieser Text wird mit jeder Nachricht gesendet)";
            // 
            // csGroupBoxSpecialFkt
            // 
            this.csGroupBoxSpecialFkt.ControlModified = false;
            this.csGroupBoxSpecialFkt.CustomText = "";
            this.csGroupBoxSpecialFkt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxSpecialFkt.InnerPanel.Controls.Add(this.csCheckBoxMessageOnErrorFree);
            this.csGroupBoxSpecialFkt.InnerPanel.Controls.Add(this.csLabelSonderfunktionen);
            this.csGroupBoxSpecialFkt.InnerPanel.Controls.Add(this.csCheckBoxErrorRepeat24);
            this.csGroupBoxSpecialFkt.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxSpecialFkt.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxSpecialFkt.InnerPanel.Name = "InnerPanel";
            this.csGroupBoxSpecialFkt.InnerPanel.Size = new System.Drawing.Size(802, 118);
            this.csGroupBoxSpecialFkt.InnerPanel.TabIndex = 0;
            this.csGroupBoxSpecialFkt.InnerPanel.TabStop = false;
            this.csGroupBoxSpecialFkt.Location = new System.Drawing.Point(3, 458);
            this.csGroupBoxSpecialFkt.Name = "csGroupBoxSpecialFkt";
            this.csGroupBoxSpecialFkt.Size = new System.Drawing.Size(802, 118);
            this.csGroupBoxSpecialFkt.TabIndex = 1;
            this.csGroupBoxSpecialFkt.Title = "";
            // 
            // csCheckBoxMessageOnErrorFree
            // 
            this.csCheckBoxMessageOnErrorFree.AutoSize = true;
            this.csCheckBoxMessageOnErrorFree.ControlModified = false;
            this.csCheckBoxMessageOnErrorFree.CustomText = "Eine Nachricht verschicken, wenn die Anlage wieder fehlerfrei ist.";
            this.csCheckBoxMessageOnErrorFree.Location = new System.Drawing.Point(18, 65);
            this.csCheckBoxMessageOnErrorFree.Name = "csCheckBoxMessageOnErrorFree";
            this.csCheckBoxMessageOnErrorFree.Size = new System.Drawing.Size(335, 17);
            this.csCheckBoxMessageOnErrorFree.TabIndex = 2;
            this.csCheckBoxMessageOnErrorFree.Text = "Eine Nachricht verschicken, wenn die Anlage wieder fehlerfrei ist.";
            this.csCheckBoxMessageOnErrorFree.UseVisualStyleBackColor = true;
            // 
            // csLabelSonderfunktionen
            // 
            this.csLabelSonderfunktionen.AutoSize = true;
            this.csLabelSonderfunktionen.CustomText = "Sonderfunktionen";
            this.csLabelSonderfunktionen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csLabelSonderfunktionen.Location = new System.Drawing.Point(18, 16);
            this.csLabelSonderfunktionen.Name = "csLabelSonderfunktionen";
            this.csLabelSonderfunktionen.Size = new System.Drawing.Size(107, 13);
            this.csLabelSonderfunktionen.TabIndex = 0;
            this.csLabelSonderfunktionen.Text = "Sonderfunktionen";
            // 
            // csCheckBoxErrorRepeat24
            // 
            this.csCheckBoxErrorRepeat24.AutoSize = true;
            this.csCheckBoxErrorRepeat24.ControlModified = false;
            this.csCheckBoxErrorRepeat24.CustomText = "Fehler-Nachricht alle 24 Stunden erneut senden";
            this.csCheckBoxErrorRepeat24.Location = new System.Drawing.Point(18, 42);
            this.csCheckBoxErrorRepeat24.Name = "csCheckBoxErrorRepeat24";
            this.csCheckBoxErrorRepeat24.Size = new System.Drawing.Size(252, 17);
            this.csCheckBoxErrorRepeat24.TabIndex = 1;
            this.csCheckBoxErrorRepeat24.Text = "Fehler-Nachricht alle 24 Stunden erneut senden";
            this.csCheckBoxErrorRepeat24.UseVisualStyleBackColor = true;
            // 
            // csPanelSMSDestinations
            // 
            this.csPanelSMSDestinations.AutoScroll = true;
            this.csPanelSMSDestinations.ControlModified = false;
            this.csPanelSMSDestinations.Dock = System.Windows.Forms.DockStyle.Top;
            this.csPanelSMSDestinations.InnerPanel.AutoScroll = true;
            this.csPanelSMSDestinations.InnerPanel.Controls.Add(this.csTableLayoutPanelSMSDestinations);
            this.csPanelSMSDestinations.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csPanelSMSDestinations.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csPanelSMSDestinations.InnerPanel.Name = "InnerPanel";
            this.csPanelSMSDestinations.InnerPanel.Size = new System.Drawing.Size(802, 349);
            this.csPanelSMSDestinations.InnerPanel.TabIndex = 0;
            this.csPanelSMSDestinations.Location = new System.Drawing.Point(3, 103);
            this.csPanelSMSDestinations.Name = "csPanelSMSDestinations";
            this.csPanelSMSDestinations.Size = new System.Drawing.Size(802, 349);
            this.csPanelSMSDestinations.TabIndex = 2;
            // 
            // csTableLayoutPanelSMSDestinations
            // 
            this.csTableLayoutPanelSMSDestinations.ColumnCount = 1;
            this.csTableLayoutPanelSMSDestinations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.csTableLayoutPanelSMSDestinations.ControlModified = false;
            this.csTableLayoutPanelSMSDestinations.Controls.Add(this.csSMSDestinationNestedControl1, 0, 0);
            this.csTableLayoutPanelSMSDestinations.Controls.Add(this.csSMSDestinationNestedControl5, 0, 4);
            this.csTableLayoutPanelSMSDestinations.Controls.Add(this.csSMSDestinationNestedControl4, 0, 3);
            this.csTableLayoutPanelSMSDestinations.Controls.Add(this.csSMSDestinationNestedControl3, 0, 2);
            this.csTableLayoutPanelSMSDestinations.Controls.Add(this.csSMSDestinationNestedControl2, 0, 1);
            this.csTableLayoutPanelSMSDestinations.Dock = System.Windows.Forms.DockStyle.Top;
            this.csTableLayoutPanelSMSDestinations.Location = new System.Drawing.Point(0, 0);
            this.csTableLayoutPanelSMSDestinations.Name = "csTableLayoutPanelSMSDestinations";
            this.csTableLayoutPanelSMSDestinations.RowCount = 5;
            this.csTableLayoutPanelSMSDestinations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.csTableLayoutPanelSMSDestinations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.csTableLayoutPanelSMSDestinations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.csTableLayoutPanelSMSDestinations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.csTableLayoutPanelSMSDestinations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.csTableLayoutPanelSMSDestinations.Size = new System.Drawing.Size(785, 800);
            this.csTableLayoutPanelSMSDestinations.TabIndex = 0;
            // 
            // csSMSDestinationNestedControl1
            // 
            this.csSMSDestinationNestedControl1.BackColor = System.Drawing.SystemColors.Info;
            this.csSMSDestinationNestedControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csSMSDestinationNestedControl1.ControlModified = false;
            this.csSMSDestinationNestedControl1.CustomText = "Ziel 1";
            this.csSMSDestinationNestedControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csSMSDestinationNestedControl1.FirstReadDone = false;
            this.csSMSDestinationNestedControl1.Location = new System.Drawing.Point(3, 3);
            this.csSMSDestinationNestedControl1.Name = "csSMSDestinationNestedControl1";
            this.csSMSDestinationNestedControl1.Size = new System.Drawing.Size(779, 154);
            this.csSMSDestinationNestedControl1.TabIndex = 0;
            // 
            // csSMSDestinationNestedControl5
            // 
            this.csSMSDestinationNestedControl5.BackColor = System.Drawing.SystemColors.Info;
            this.csSMSDestinationNestedControl5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csSMSDestinationNestedControl5.ControlModified = false;
            this.csSMSDestinationNestedControl5.CustomText = "Ziel 5";
            this.csSMSDestinationNestedControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csSMSDestinationNestedControl5.FirstReadDone = false;
            this.csSMSDestinationNestedControl5.Location = new System.Drawing.Point(3, 643);
            this.csSMSDestinationNestedControl5.Name = "csSMSDestinationNestedControl5";
            this.csSMSDestinationNestedControl5.Size = new System.Drawing.Size(779, 154);
            this.csSMSDestinationNestedControl5.TabIndex = 0;
            // 
            // csSMSDestinationNestedControl4
            // 
            this.csSMSDestinationNestedControl4.BackColor = System.Drawing.SystemColors.Info;
            this.csSMSDestinationNestedControl4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csSMSDestinationNestedControl4.ControlModified = false;
            this.csSMSDestinationNestedControl4.CustomText = "Ziel 4";
            this.csSMSDestinationNestedControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csSMSDestinationNestedControl4.FirstReadDone = false;
            this.csSMSDestinationNestedControl4.Location = new System.Drawing.Point(3, 483);
            this.csSMSDestinationNestedControl4.Name = "csSMSDestinationNestedControl4";
            this.csSMSDestinationNestedControl4.Size = new System.Drawing.Size(779, 154);
            this.csSMSDestinationNestedControl4.TabIndex = 0;
            // 
            // csSMSDestinationNestedControl3
            // 
            this.csSMSDestinationNestedControl3.BackColor = System.Drawing.SystemColors.Info;
            this.csSMSDestinationNestedControl3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csSMSDestinationNestedControl3.ControlModified = false;
            this.csSMSDestinationNestedControl3.CustomText = "Ziel 3";
            this.csSMSDestinationNestedControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csSMSDestinationNestedControl3.FirstReadDone = false;
            this.csSMSDestinationNestedControl3.Location = new System.Drawing.Point(3, 323);
            this.csSMSDestinationNestedControl3.Name = "csSMSDestinationNestedControl3";
            this.csSMSDestinationNestedControl3.Size = new System.Drawing.Size(779, 154);
            this.csSMSDestinationNestedControl3.TabIndex = 0;
            // 
            // csSMSDestinationNestedControl2
            // 
            this.csSMSDestinationNestedControl2.BackColor = System.Drawing.SystemColors.Info;
            this.csSMSDestinationNestedControl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.csSMSDestinationNestedControl2.ControlModified = false;
            this.csSMSDestinationNestedControl2.CustomText = "Ziel 2";
            this.csSMSDestinationNestedControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csSMSDestinationNestedControl2.FirstReadDone = false;
            this.csSMSDestinationNestedControl2.Location = new System.Drawing.Point(3, 163);
            this.csSMSDestinationNestedControl2.Name = "csSMSDestinationNestedControl2";
            this.csSMSDestinationNestedControl2.Size = new System.Drawing.Size(779, 154);
            this.csSMSDestinationNestedControl2.TabIndex = 0;
            // 
            // SMSConfigurationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.csTableLayoutPanelMain);
            this.Name = "SMSConfigurationControl";
            this.Size = new System.Drawing.Size(808, 579);
            this.csTableLayoutPanelMain.ResumeLayout(false);
            this.csGroupBoxSMSText.InnerPanel.ResumeLayout(false);
            this.csGroupBoxSMSText.InnerPanel.PerformLayout();
            this.csGroupBoxSMSText.ResumeLayout(false);
            this.csGroupBoxSpecialFkt.InnerPanel.ResumeLayout(false);
            this.csGroupBoxSpecialFkt.InnerPanel.PerformLayout();
            this.csGroupBoxSpecialFkt.ResumeLayout(false);
            this.csPanelSMSDestinations.InnerPanel.ResumeLayout(false);
            this.csPanelSMSDestinations.ResumeLayout(false);
            this.csTableLayoutPanelSMSDestinations.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private SMSDestinationNestedControl csSMSDestinationNestedControl1;
        private SMSDestinationNestedControl csSMSDestinationNestedControl2;
        private SMSDestinationNestedControl csSMSDestinationNestedControl3;
        private SMSDestinationNestedControl csSMSDestinationNestedControl4;
        private SMSDestinationNestedControl csSMSDestinationNestedControl5;
        private CSGUIControls.CSTextBox csTextBoxSMSText;
        private CSGUIControls.CSLabel csLabelSMSText;
        private CSGUIControls.CSLabel csLabelSMSTextLimitDesc1;
        private CSGUIControls.CSLabel csLabelSMSTextLimitDesc2;
        private CSGUIControls.CSLabel csLabelSonderfunktionen;
        private CSGUIControls.CSCheckBox csCheckBoxErrorRepeat24;
        private CSGUIControls.CSCheckBox csCheckBoxMessageOnErrorFree;
        private CSGUIControls.CSTableLayoutPanel csTableLayoutPanelMain;
        private CSGUIControls.CSGroupBox csGroupBoxSMSText;
        private CSGUIControls.CSGroupBox csGroupBoxSpecialFkt;
        private CSGUIControls.CSPanel csPanelSMSDestinations;
        private CSGUIControls.CSTableLayoutPanel csTableLayoutPanelSMSDestinations;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
