namespace CoCoDialogs
{
    /// <summary>
    /// Dialog zur Eingabe der Zugangsparameter
    /// </summary>
    public partial class CommunicationResetControl 
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.csGroupBoxFachmannParameter = new CSGUIControls.CSGroupBox(this.components);
            this.csComboBoxIPMode = new CSGUIControls.CSComboBox(this.components);
            this.csMacAddressTextBox = new CSGUIControls.CSMacAddressTextBox(this.components);
            this.csLabelMACAddress = new CSGUIControls.CSLabel(this.components);
            this.csNumericTextPortnummer = new CSGUIControls.CSNumericTextBox(this.components);
            this.csLabelPortnummer = new CSGUIControls.CSLabel(this.components);
            this.csNumericTextTTL = new CSGUIControls.CSNumericTextBox(this.components);
            this.csLabelTTL = new CSGUIControls.CSLabel(this.components);
            this.textBoxGeraetename = new CSGUIControls.CSTextBox(this.components);
            this.csLabelGeraetename = new CSGUIControls.CSLabel(this.components);
            this.csLabelSubnetz = new CSGUIControls.CSLabel(this.components);
            this.ipAddressControlSubnetz = new IPAddressControlLib.IPAddressControl();
            this.csLabelIPAddress = new CSGUIControls.CSLabel(this.components);
            this.ipAddressControl = new IPAddressControlLib.IPAddressControl();
            this.csLabelIPMode = new CSGUIControls.CSLabel(this.components);
            this.csLabelBuskennungLabel1 = new CSGUIControls.CSLabel(this.components);
            this.csGroupBoxReset = new CSGUIControls.CSGroupBox(this.components);
            this.csCheckBoxStartBUSScan = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxReset = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxWerkseinstellungLaden = new CSGUIControls.CSCheckBox(this.components);
            this.csLabelBuskennungLabel2 = new CSGUIControls.CSLabel(this.components);
            this.errorProviderBuskennung = new System.Windows.Forms.ErrorProvider(this.components);
            this.csComboBoxBusId = new CSGUIControls.CSComboBox(this.components);
            this.csGroupBoxFachmannParameter.InnerPanel.SuspendLayout();
            this.csGroupBoxFachmannParameter.SuspendLayout();
            this.csGroupBoxReset.InnerPanel.SuspendLayout();
            this.csGroupBoxReset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderBuskennung)).BeginInit();
            this.SuspendLayout();
            // 
            // csGroupBoxFachmannParameter
            // 
            this.csGroupBoxFachmannParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); this.csGroupBoxFachmannParameter.ControlModified = false;
            this.csGroupBoxFachmannParameter.CustomText = "Fachmannparameter (Strg-P)";
            // 
            // csGroupBoxFachmannParameter.InnerPanel
            // 
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csComboBoxIPMode);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csMacAddressTextBox);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csLabelMACAddress);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csNumericTextPortnummer);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csLabelPortnummer);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csNumericTextTTL);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csLabelTTL);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.textBoxGeraetename);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csLabelGeraetename);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csLabelSubnetz);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.ipAddressControlSubnetz);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csLabelIPAddress);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.ipAddressControl);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csLabelIPMode);
            this.csGroupBoxFachmannParameter.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxFachmannParameter.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxFachmannParameter.InnerPanel.Name = "InnerPanel";
            this.csGroupBoxFachmannParameter.InnerPanel.Size = new System.Drawing.Size(568, 308);
            this.csGroupBoxFachmannParameter.InnerPanel.TabIndex = 0;
            this.csGroupBoxFachmannParameter.InnerPanel.TabStop = false;
            this.csGroupBoxFachmannParameter.InnerPanel.Text = "Fachmannparameter (Strg-P)";
            this.csGroupBoxFachmannParameter.Location = new System.Drawing.Point(7, 228);
            this.csGroupBoxFachmannParameter.Name = "csGroupBoxFachmannParameter";
            this.csGroupBoxFachmannParameter.Size = new System.Drawing.Size(568, 308);
            this.csGroupBoxFachmannParameter.TabIndex = 15;
            this.csGroupBoxFachmannParameter.TabStop = false;
            this.csGroupBoxFachmannParameter.Title = "Fachmannparameter (Strg-P)";
            // 
            // csComboBoxIPMode
            // 
            this.csComboBoxIPMode.ControlModified = false;
            this.csComboBoxIPMode.FormattingEnabled = true;
            this.csComboBoxIPMode.Location = new System.Drawing.Point(176, 25);
            this.csComboBoxIPMode.Name = "csComboBoxIPMode";
            this.csComboBoxIPMode.Size = new System.Drawing.Size(122, 21);
            this.csComboBoxIPMode.TabIndex = 23;
            this.csComboBoxIPMode.SelectedIndexChanged += new System.EventHandler(this.csComboBoxIPMode_SelectedIndexChanged);
            // 
            // csMacAddressTextBox
            // 
            this.csMacAddressTextBox.ControlModified = false;
            this.csMacAddressTextBox.Location = new System.Drawing.Point(176, 186);
            this.csMacAddressTextBox.MinimumSize = new System.Drawing.Size(100, 20);
            this.csMacAddressTextBox.Name = "csMacAddressTextBox";
            this.csMacAddressTextBox.Size = new System.Drawing.Size(168, 20);
            this.csMacAddressTextBox.TabIndex = 22;
            this.csMacAddressTextBox.TextChanged += new System.EventHandler(this.csMacAddressTextBox_TextChanged);
            // 
            // csLabelMACAddress
            // 
            this.csLabelMACAddress.AutoSize = true;
            this.csLabelMACAddress.CustomText = "MAC Adresse";
            this.csLabelMACAddress.Location = new System.Drawing.Point(20, 189);
            this.csLabelMACAddress.Name = "csLabelMACAddress";
            this.csLabelMACAddress.Size = new System.Drawing.Size(71, 13);
            this.csLabelMACAddress.TabIndex = 21;
            this.csLabelMACAddress.Text = "MAC Adresse";
            // 
            // csNumericTextPortnummer
            // 
            this.csNumericTextPortnummer.ControlModified = false;
            this.csNumericTextPortnummer.IntValue = 0;
            this.csNumericTextPortnummer.Location = new System.Drawing.Point(176, 266);
            this.csNumericTextPortnummer.MaxValue = 65000;
            this.csNumericTextPortnummer.MinimumSize = new System.Drawing.Size(60, 20);
            this.csNumericTextPortnummer.MinValue = 1001;
            this.csNumericTextPortnummer.Name = "csNumericTextPortnummer";
            this.csNumericTextPortnummer.Size = new System.Drawing.Size(91, 20);
            this.csNumericTextPortnummer.TabIndex = 20;
            this.csNumericTextPortnummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.csNumericTextPortnummer.Visible = false;
            this.csNumericTextPortnummer.TextChanged += new System.EventHandler(this.csNumericTextPortnummer_TextChanged);
            // 
            // csLabelPortnummer
            // 
            this.csLabelPortnummer.AutoSize = true;
            this.csLabelPortnummer.CustomText = "Portnummer";
            this.csLabelPortnummer.Location = new System.Drawing.Point(20, 269);
            this.csLabelPortnummer.Name = "csLabelPortnummer";
            this.csLabelPortnummer.Size = new System.Drawing.Size(63, 13);
            this.csLabelPortnummer.TabIndex = 19;
            this.csLabelPortnummer.Text = "Portnummer";
            this.csLabelPortnummer.Visible = false;
            // 
            // csNumericTextTTL
            // 
            this.csNumericTextTTL.ControlModified = false;
            this.csNumericTextTTL.IntValue = 0;
            this.csNumericTextTTL.Location = new System.Drawing.Point(176, 226);
            this.csNumericTextTTL.MaxValue = 65000;
            this.csNumericTextTTL.MinimumSize = new System.Drawing.Size(60, 20);
            this.csNumericTextTTL.MinValue = 0;
            this.csNumericTextTTL.Name = "csNumericTextTTL";
            this.csNumericTextTTL.Size = new System.Drawing.Size(91, 20);
            this.csNumericTextTTL.TabIndex = 18;
            this.csNumericTextTTL.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.csNumericTextTTL.Visible = false;
            this.csNumericTextTTL.TextChanged += new System.EventHandler(this.csNumericTextTTL_TextChanged);
            // 
            // csLabelTTL
            // 
            this.csLabelTTL.AutoSize = true;
            this.csLabelTTL.CustomText = "TTL";
            this.csLabelTTL.Location = new System.Drawing.Point(20, 229);
            this.csLabelTTL.Name = "csLabelTTL";
            this.csLabelTTL.Size = new System.Drawing.Size(27, 13);
            this.csLabelTTL.TabIndex = 17;
            this.csLabelTTL.Text = "TTL";
            this.csLabelTTL.Visible = false;
            // 
            // textBoxGeraetename
            // 
            this.textBoxGeraetename.ControlModified = false;
            this.textBoxGeraetename.Location = new System.Drawing.Point(176, 146);
            this.textBoxGeraetename.MaxLength = 16;
            this.textBoxGeraetename.MinimumSize = new System.Drawing.Size(50, 20);
            this.textBoxGeraetename.Name = "textBoxGeraetename";
            this.textBoxGeraetename.Size = new System.Drawing.Size(376, 20);
            this.textBoxGeraetename.TabIndex = 16;
            // 
            // csLabelGeraetename
            // 
            this.csLabelGeraetename.AutoSize = true;
            this.csLabelGeraetename.CustomText = "Gerätename";
            this.csLabelGeraetename.Location = new System.Drawing.Point(20, 149);
            this.csLabelGeraetename.Name = "csLabelGeraetename";
            this.csLabelGeraetename.Size = new System.Drawing.Size(65, 13);
            this.csLabelGeraetename.TabIndex = 15;
            this.csLabelGeraetename.Text = "Gerätename";
            // 
            // csLabelSubnetz
            // 
            this.csLabelSubnetz.AutoSize = true;
            this.csLabelSubnetz.CustomText = "Subnetz";
            this.csLabelSubnetz.Location = new System.Drawing.Point(20, 109);
            this.csLabelSubnetz.Name = "csLabelSubnetz";
            this.csLabelSubnetz.Size = new System.Drawing.Size(46, 13);
            this.csLabelSubnetz.TabIndex = 14;
            this.csLabelSubnetz.Text = "Subnetz";
            // 
            // ipAddressControlSubnetz
            // 
            this.ipAddressControlSubnetz.AllowInternalTab = false;
            this.ipAddressControlSubnetz.AutoHeight = true;
            this.ipAddressControlSubnetz.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControlSubnetz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControlSubnetz.ControlModified = false;
            this.ipAddressControlSubnetz.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControlSubnetz.Location = new System.Drawing.Point(176, 106);
            this.ipAddressControlSubnetz.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressControlSubnetz.Name = "ipAddressControlSubnetz";
            this.ipAddressControlSubnetz.ReadOnly = false;
            this.ipAddressControlSubnetz.Size = new System.Drawing.Size(168, 20);
            this.ipAddressControlSubnetz.TabIndex = 13;
            this.ipAddressControlSubnetz.Text = "...";
            this.ipAddressControlSubnetz.Click += new System.EventHandler(this.ipAddressControlSubnetz_Click);
            // 
            // csLabelIPAddress
            // 
            this.csLabelIPAddress.AutoSize = true;
            this.csLabelIPAddress.CustomText = "IP-Adresse";
            this.csLabelIPAddress.Location = new System.Drawing.Point(19, 69);
            this.csLabelIPAddress.Name = "csLabelIPAddress";
            this.csLabelIPAddress.Size = new System.Drawing.Size(58, 13);
            this.csLabelIPAddress.TabIndex = 12;
            this.csLabelIPAddress.Text = "IP-Adresse";
            this.csLabelIPAddress.Click += new System.EventHandler(this.csLabelIPAddress_Click);
            // 
            // ipAddressControl
            // 
            this.ipAddressControl.AllowInternalTab = false;
            this.ipAddressControl.AutoHeight = true;
            this.ipAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipAddressControl.ControlModified = false;
            this.ipAddressControl.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipAddressControl.Location = new System.Drawing.Point(176, 66);
            this.ipAddressControl.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipAddressControl.Name = "ipAddressControl";
            this.ipAddressControl.ReadOnly = false;
            this.ipAddressControl.Size = new System.Drawing.Size(168, 20);
            this.ipAddressControl.TabIndex = 4;
            this.ipAddressControl.Text = "...";
            this.ipAddressControl.Click += new System.EventHandler(this.ipAddressControl_Click);
            // 
            // csLabelIPMode
            // 
            this.csLabelIPMode.AutoSize = true;
            this.csLabelIPMode.CustomText = "IP-Mode";
            this.csLabelIPMode.Location = new System.Drawing.Point(19, 28);
            this.csLabelIPMode.Name = "csLabelIPMode";
            this.csLabelIPMode.Size = new System.Drawing.Size(47, 13);
            this.csLabelIPMode.TabIndex = 3;
            this.csLabelIPMode.Text = "IP-Mode";
            // 
            // csLabelBuskennungLabel1
            // 
            this.csLabelBuskennungLabel1.AutoSize = true;
            this.csLabelBuskennungLabel1.CustomText = "Buskennung (Adresse/Nummer des CoCo-PC auf dem Bus)";
            this.csLabelBuskennungLabel1.Location = new System.Drawing.Point(54, 41);
            this.csLabelBuskennungLabel1.Name = "csLabelBuskennungLabel1";
            this.csLabelBuskennungLabel1.Size = new System.Drawing.Size(286, 13);
            this.csLabelBuskennungLabel1.TabIndex = 13;
            this.csLabelBuskennungLabel1.Text = "Buskennung (Adresse/Nummer des CoCo-PC auf dem Bus)";
            // 
            // csGroupBoxReset
            // 
            this.csGroupBoxReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)); this.csGroupBoxReset.ControlModified = false;
            this.csGroupBoxReset.CustomText = "";
            // 
            // csGroupBoxReset.InnerPanel
            // 
            this.csGroupBoxReset.InnerPanel.Controls.Add(this.csCheckBoxStartBUSScan);
            this.csGroupBoxReset.InnerPanel.Controls.Add(this.csCheckBoxReset);
            this.csGroupBoxReset.InnerPanel.Controls.Add(this.csCheckBoxWerkseinstellungLaden);
            this.csGroupBoxReset.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxReset.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxReset.InnerPanel.Name = "InnerPanel";
            this.csGroupBoxReset.InnerPanel.Size = new System.Drawing.Size(568, 95);
            this.csGroupBoxReset.InnerPanel.TabIndex = 0;
            this.csGroupBoxReset.InnerPanel.TabStop = false;
            this.csGroupBoxReset.Location = new System.Drawing.Point(7, 106);
            this.csGroupBoxReset.Name = "csGroupBoxReset";
            this.csGroupBoxReset.Size = new System.Drawing.Size(568, 95);
            this.csGroupBoxReset.TabIndex = 12;
            this.csGroupBoxReset.TabStop = false;
            this.csGroupBoxReset.Title = "";
            // 
            // csCheckBoxStartBUSScan
            // 
            this.csCheckBoxStartBUSScan.AutoEllipsis = true;
            this.csCheckBoxStartBUSScan.ControlModified = false;
            this.csCheckBoxStartBUSScan.CustomText = "Start BUSScan (ohne Wartezeit - nicht bei Start der Heizungsanlage betätigen)";
            this.csCheckBoxStartBUSScan.Location = new System.Drawing.Point(23, 65);
            this.csCheckBoxStartBUSScan.Name = "csCheckBoxStartBUSScan";
            this.csCheckBoxStartBUSScan.Size = new System.Drawing.Size(529, 17);
            this.csCheckBoxStartBUSScan.TabIndex = 8;
            this.csCheckBoxStartBUSScan.Text = "Start BUSScan (ohne Wartezeit - nicht bei Start der Heizungsanlage betätigen)";
            this.csCheckBoxStartBUSScan.UseVisualStyleBackColor = true;
            this.csCheckBoxStartBUSScan.Visible = false;
            // 
            // csCheckBoxReset
            // 
            this.csCheckBoxReset.AutoEllipsis = true;
            this.csCheckBoxReset.ControlModified = false;
            this.csCheckBoxReset.CustomText = "Reset (Neustart des CoCo-PC)";
            this.csCheckBoxReset.Location = new System.Drawing.Point(23, 42);
            this.csCheckBoxReset.Name = "csCheckBoxReset";
            this.csCheckBoxReset.Size = new System.Drawing.Size(529, 17);
            this.csCheckBoxReset.TabIndex = 7;
            this.csCheckBoxReset.Text = "Reset (Neustart des CoCo-PC)";
            this.csCheckBoxReset.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxWerkseinstellungLaden
            // 
            this.csCheckBoxWerkseinstellungLaden.AutoEllipsis = true;
            this.csCheckBoxWerkseinstellungLaden.ControlModified = false;
            this.csCheckBoxWerkseinstellungLaden.CustomText = "Werkeinstellung laden (Zurücksetzen auf Auslieferungszustand)";
            this.csCheckBoxWerkseinstellungLaden.Location = new System.Drawing.Point(23, 19);
            this.csCheckBoxWerkseinstellungLaden.Name = "csCheckBoxWerkseinstellungLaden";
            this.csCheckBoxWerkseinstellungLaden.Size = new System.Drawing.Size(529, 17);
            this.csCheckBoxWerkseinstellungLaden.TabIndex = 6;
            this.csCheckBoxWerkseinstellungLaden.Text = "Werkeinstellung laden (Zurücksetzen auf Auslieferungszustand)";
            this.csCheckBoxWerkseinstellungLaden.UseVisualStyleBackColor = true;
            // 
            // csLabelBuskennungLabel2
            // 
            this.csLabelBuskennungLabel2.AutoSize = true;
            this.csLabelBuskennungLabel2.CustomText = "Buskennung (automatisch)";
            this.csLabelBuskennungLabel2.Location = new System.Drawing.Point(54, 77);
            this.csLabelBuskennungLabel2.Name = "csLabelBuskennungLabel2";
            this.csLabelBuskennungLabel2.Size = new System.Drawing.Size(133, 13);
            this.csLabelBuskennungLabel2.TabIndex = 11;
            this.csLabelBuskennungLabel2.Text = "Buskennung (automatisch)";
            // 
            // errorProviderBuskennung
            // 
            this.errorProviderBuskennung.ContainerControl = this;
            // 
            // csComboBoxBusId
            // 
            this.csComboBoxBusId.ControlModified = false;
            this.csComboBoxBusId.FormattingEnabled = true;
            this.csComboBoxBusId.Location = new System.Drawing.Point(207, 74);
            this.csComboBoxBusId.Name = "csComboBoxBusId";
            this.csComboBoxBusId.Size = new System.Drawing.Size(122, 21);
            this.csComboBoxBusId.TabIndex = 24;
            // 
            // CommunicationResetControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.csComboBoxBusId);
            this.Controls.Add(this.csGroupBoxFachmannParameter);
            this.Controls.Add(this.csLabelBuskennungLabel1);
            this.Controls.Add(this.csGroupBoxReset);
            this.Controls.Add(this.csLabelBuskennungLabel2);
            this.Name = "CommunicationResetControl";
            this.Size = new System.Drawing.Size(581, 542);
            this.csGroupBoxFachmannParameter.InnerPanel.ResumeLayout(false);
            this.csGroupBoxFachmannParameter.InnerPanel.PerformLayout();
            this.csGroupBoxFachmannParameter.ResumeLayout(false);
            this.csGroupBoxReset.InnerPanel.ResumeLayout(false);
            this.csGroupBoxReset.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderBuskennung)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private CSGUIControls.CSGroupBox csGroupBoxFachmannParameter;
        private CSGUIControls.CSMacAddressTextBox csMacAddressTextBox;
        private CSGUIControls.CSLabel csLabelMACAddress;
        private CSGUIControls.CSNumericTextBox csNumericTextPortnummer;
        private CSGUIControls.CSLabel csLabelPortnummer;
        private CSGUIControls.CSNumericTextBox csNumericTextTTL;
        private CSGUIControls.CSLabel csLabelTTL;
        private CSGUIControls.CSTextBox textBoxGeraetename;
        private CSGUIControls.CSLabel csLabelGeraetename;
        private CSGUIControls.CSLabel csLabelSubnetz;
        private IPAddressControlLib.IPAddressControl ipAddressControlSubnetz;
        private CSGUIControls.CSLabel csLabelIPAddress;
        private IPAddressControlLib.IPAddressControl ipAddressControl;
        private CSGUIControls.CSLabel csLabelIPMode;
        private CSGUIControls.CSLabel csLabelBuskennungLabel1;
        private CSGUIControls.CSGroupBox csGroupBoxReset;
        private CSGUIControls.CSCheckBox csCheckBoxStartBUSScan;
        private CSGUIControls.CSCheckBox csCheckBoxReset;
        private CSGUIControls.CSCheckBox csCheckBoxWerkseinstellungLaden;
        private CSGUIControls.CSLabel csLabelBuskennungLabel2;
        private System.Windows.Forms.ErrorProvider errorProviderBuskennung;
        private CSGUIControls.CSComboBox csComboBoxIPMode;
        private CSGUIControls.CSComboBox csComboBoxBusId;

    }
}
