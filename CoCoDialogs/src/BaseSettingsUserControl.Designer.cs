using System;
namespace CoCoDialogs
{
    partial class BaseSettingsUserControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.csGroupBoxFachmannParameter = new CSGUIControls.CSGroupBox(this.components);
            this.csLabelModemInitString = new CSGUIControls.CSLabel(this.components);
            this.csTextBoxATString = new CSGUIControls.CSTextBox(this.components);
            this.csGroupBoxModemGSM = new CSGUIControls.CSGroupBox(this.components);
            this.csCheckBoxNoModem = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxAnalogModem = new CSGUIControls.CSCheckBox(this.components);
            this.csLabelWhichKindOfModemUsed = new CSGUIControls.CSLabel(this.components);
            this.csNumericTextBoxPINSim = new CSGUIControls.CSNumericTextBox(this.components);
            this.csLabelProvider = new CSGUIControls.CSLabel(this.components);
            this.csLabelLand = new CSGUIControls.CSLabel(this.components);
            this.comboBoxProvider = new CSGUIControls.CSComboBox(this.components);
            this.comboBoxLand = new CSGUIControls.CSComboBox(this.components);
            this.csCheckBoxPinActive = new CSGUIControls.CSCheckBox(this.components);
            this.csLabelPinSIM = new CSGUIControls.CSLabel(this.components);
            this.csCheckBoxGSMModem = new CSGUIControls.CSCheckBox(this.components);
            this.csGroupBoxFachmannParameter.InnerPanel.SuspendLayout();
            this.csGroupBoxFachmannParameter.SuspendLayout();
            this.csGroupBoxModemGSM.InnerPanel.SuspendLayout();
            this.csGroupBoxModemGSM.SuspendLayout();
            this.SuspendLayout();
            // csGroupBoxFachmannParameter
            this.csGroupBoxFachmannParameter.CustomText = "Fachmannparameter (Strg-P)";
            // csGroupBoxFachmannParameter.InnerPanel
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csLabelModemInitString);
            this.csGroupBoxFachmannParameter.InnerPanel.Controls.Add(this.csTextBoxATString);
            this.csGroupBoxFachmannParameter.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxFachmannParameter.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxFachmannParameter.InnerPanel.Name = "InnerPanel";
            this.csGroupBoxFachmannParameter.InnerPanel.Size = new System.Drawing.Size(570, 74);
            this.csGroupBoxFachmannParameter.InnerPanel.TabIndex = 0;
            this.csGroupBoxFachmannParameter.InnerPanel.TabStop = false;
            this.csGroupBoxFachmannParameter.InnerPanel.Text = "Fachmannparameter (Strg-P)";
            this.csGroupBoxFachmannParameter.Location = new System.Drawing.Point(28, 324);
            this.csGroupBoxFachmannParameter.Name = "csGroupBoxFachmannParameter";
            this.csGroupBoxFachmannParameter.Size = new System.Drawing.Size(570, 74);
            this.csGroupBoxFachmannParameter.TabIndex = 16;
            this.csGroupBoxFachmannParameter.TabStop = false;
            this.csGroupBoxFachmannParameter.Title = "Fachmannparameter (Strg-P)";
            // csLabelModemInitString
            this.csLabelModemInitString.AutoSize = true;
            this.csLabelModemInitString.CustomText = "Modem Init String";
            this.csLabelModemInitString.Location = new System.Drawing.Point(12, 33);
            this.csLabelModemInitString.Name = "csLabelModemInitString";
            this.csLabelModemInitString.Size = new System.Drawing.Size(89, 13);
            this.csLabelModemInitString.TabIndex = 14;
            this.csLabelModemInitString.Text = "Modem Init String";
            // csTextBoxATString
            this.csTextBoxATString.Location = new System.Drawing.Point(166, 30);
            this.csTextBoxATString.Name = "csTextBoxATString";
            this.csTextBoxATString.Size = new System.Drawing.Size(372, 20);
            this.csTextBoxATString.TabIndex = 13;
            // csGroupBoxModemGSM
            this.csGroupBoxModemGSM.CustomText = "";
            // csGroupBoxModemGSM.InnerPanel
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.csCheckBoxNoModem);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.csCheckBoxAnalogModem);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.csLabelWhichKindOfModemUsed);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.csNumericTextBoxPINSim);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.csLabelProvider);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.csLabelLand);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.comboBoxProvider);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.comboBoxLand);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.csCheckBoxPinActive);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.csLabelPinSIM);
            this.csGroupBoxModemGSM.InnerPanel.Controls.Add(this.csCheckBoxGSMModem);
            this.csGroupBoxModemGSM.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBoxModemGSM.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBoxModemGSM.InnerPanel.Name = "InnerPanel";
            this.csGroupBoxModemGSM.InnerPanel.Size = new System.Drawing.Size(570, 306);
            this.csGroupBoxModemGSM.InnerPanel.TabIndex = 0;
            this.csGroupBoxModemGSM.InnerPanel.TabStop = false;
            this.csGroupBoxModemGSM.Location = new System.Drawing.Point(28, 0);
            this.csGroupBoxModemGSM.Name = "csGroupBoxModemGSM";
            this.csGroupBoxModemGSM.Size = new System.Drawing.Size(570, 306);
            this.csGroupBoxModemGSM.TabIndex = 4;
            this.csGroupBoxModemGSM.TabStop = false;
            this.csGroupBoxModemGSM.Title = "";
            // csCheckBoxNoModem
            this.csCheckBoxNoModem.AutoSize = true;
            this.csCheckBoxNoModem.CustomText = "Kein Modem";
            this.csCheckBoxNoModem.Location = new System.Drawing.Point(15, 266);
            this.csCheckBoxNoModem.Name = "csCheckBoxNoModem";
            this.csCheckBoxNoModem.Size = new System.Drawing.Size(85, 17);
            this.csCheckBoxNoModem.TabIndex = 12;
            this.csCheckBoxNoModem.Text = "Kein Modem";
            this.csCheckBoxNoModem.UseVisualStyleBackColor = true;
            // csCheckBoxAnalogModem
            this.csCheckBoxAnalogModem.AutoSize = true;
            this.csCheckBoxAnalogModem.CustomText = "Analoges Modem";
            this.csCheckBoxAnalogModem.Location = new System.Drawing.Point(15, 219);
            this.csCheckBoxAnalogModem.Name = "csCheckBoxAnalogModem";
            this.csCheckBoxAnalogModem.Size = new System.Drawing.Size(108, 17);
            this.csCheckBoxAnalogModem.TabIndex = 11;
            this.csCheckBoxAnalogModem.Text = "Analoges Modem";
            this.csCheckBoxAnalogModem.UseVisualStyleBackColor = true;
            // csLabelWhichKindOfModemUsed
            this.csLabelWhichKindOfModemUsed.AutoSize = true;
            this.csLabelWhichKindOfModemUsed.CustomText = "Pin der SIM Karte im Modem der Anlage";
            this.csLabelWhichKindOfModemUsed.Location = new System.Drawing.Point(12, 16);
            this.csLabelWhichKindOfModemUsed.Name = "csLabelWhichKindOfModemUsed";
            this.csLabelWhichKindOfModemUsed.Size = new System.Drawing.Size(195, 13);
            this.csLabelWhichKindOfModemUsed.TabIndex = 10;
            this.csLabelWhichKindOfModemUsed.Text = "Pin der SIM Karte im Modem der Anlage";
            // csNumericTextBoxPINSim
            this.csNumericTextBoxPINSim.IntValue = 0;
            this.csNumericTextBoxPINSim.Location = new System.Drawing.Point(231, 46);
            this.csNumericTextBoxPINSim.MaxValue = 0;
            this.csNumericTextBoxPINSim.MinValue = 0;
            this.csNumericTextBoxPINSim.Name = "csNumericTextBoxPINSim";
            this.csNumericTextBoxPINSim.Size = new System.Drawing.Size(121, 20);
            this.csNumericTextBoxPINSim.TabIndex = 9;
            this.csNumericTextBoxPINSim.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // csLabelProvider
            this.csLabelProvider.AutoSize = true;
            this.csLabelProvider.CustomText = "Provider der SIM-Karte 4)";
            this.csLabelProvider.Location = new System.Drawing.Point(358, 158);
            this.csLabelProvider.Name = "csLabelProvider";
            this.csLabelProvider.Size = new System.Drawing.Size(126, 13);
            this.csLabelProvider.TabIndex = 8;
            this.csLabelProvider.Text = "Provider der SIM-Karte 4)";
            // csLabelLand
            this.csLabelLand.AutoSize = true;
            this.csLabelLand.CustomText = "Land (Provider/SIM-Karte) 5)";
            this.csLabelLand.Location = new System.Drawing.Point(358, 120);
            this.csLabelLand.Name = "csLabelLand";
            this.csLabelLand.Size = new System.Drawing.Size(143, 13);
            this.csLabelLand.TabIndex = 7;
            this.csLabelLand.Text = "Land (Provider/SIM-Karte) 5)";
            // comboBoxProvider
            this.comboBoxProvider.FormattingEnabled = true;
            this.comboBoxProvider.Location = new System.Drawing.Point(231, 155);
            this.comboBoxProvider.Name = "comboBoxProvider";
            this.comboBoxProvider.Size = new System.Drawing.Size(121, 21);
            this.comboBoxProvider.TabIndex = 6;
            // comboBoxLand
            this.comboBoxLand.FormattingEnabled = true;
            this.comboBoxLand.Location = new System.Drawing.Point(231, 117);
            this.comboBoxLand.Name = "comboBoxLand";
            this.comboBoxLand.Size = new System.Drawing.Size(121, 21);
            this.comboBoxLand.TabIndex = 5;
            // csCheckBoxPinActive
            this.csCheckBoxPinActive.AutoSize = true;
            this.csCheckBoxPinActive.CustomText = "Pin Aktiv";
            this.csCheckBoxPinActive.Location = new System.Drawing.Point(340, 83);
            this.csCheckBoxPinActive.Name = "csCheckBoxPinActive";
            this.csCheckBoxPinActive.Size = new System.Drawing.Size(68, 17);
            this.csCheckBoxPinActive.TabIndex = 4;
            this.csCheckBoxPinActive.Text = "Pin Aktiv";
            this.csCheckBoxPinActive.UseVisualStyleBackColor = true;
            // csLabelPinSIM
            this.csLabelPinSIM.AutoSize = true;
            this.csLabelPinSIM.CustomText = "Pin der SIM Karte im Modem der Anlage";
            this.csLabelPinSIM.Location = new System.Drawing.Point(358, 50);
            this.csLabelPinSIM.Name = "csLabelPinSIM";
            this.csLabelPinSIM.Size = new System.Drawing.Size(195, 13);
            this.csLabelPinSIM.TabIndex = 1;
            this.csLabelPinSIM.Text = "Pin der SIM Karte im Modem der Anlage";
            // csCheckBoxGSMModem
            this.csCheckBoxGSMModem.AutoSize = true;
            this.csCheckBoxGSMModem.CustomText = "GSM Modem";
            this.csCheckBoxGSMModem.Location = new System.Drawing.Point(15, 46);
            this.csCheckBoxGSMModem.Name = "csCheckBoxGSMModem";
            this.csCheckBoxGSMModem.Size = new System.Drawing.Size(88, 17);
            this.csCheckBoxGSMModem.TabIndex = 2;
            this.csCheckBoxGSMModem.Text = "GSM Modem";
            this.csCheckBoxGSMModem.UseVisualStyleBackColor = true;
            // BaseSettingsUserControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.csGroupBoxFachmannParameter);
            this.Controls.Add(this.csGroupBoxModemGSM);
            this.Name = "BaseSettingsUserControl";
            this.Size = new System.Drawing.Size(633, 435);
            this.csGroupBoxFachmannParameter.InnerPanel.ResumeLayout(false);
            this.csGroupBoxFachmannParameter.InnerPanel.PerformLayout();
            this.csGroupBoxFachmannParameter.ResumeLayout(false);
            this.csGroupBoxModemGSM.InnerPanel.ResumeLayout(false);
            this.csGroupBoxModemGSM.InnerPanel.PerformLayout();
            this.csGroupBoxModemGSM.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private CSGUIControls.CSGroupBox csGroupBoxModemGSM;
        private CSGUIControls.CSLabel csLabelProvider;
        private CSGUIControls.CSLabel csLabelLand;
        private CSGUIControls.CSComboBox comboBoxProvider;
        private CSGUIControls.CSComboBox comboBoxLand;
        private CSGUIControls.CSCheckBox csCheckBoxPinActive;
        private CSGUIControls.CSLabel csLabelPinSIM;
        private CSGUIControls.CSCheckBox csCheckBoxGSMModem;
        private CSGUIControls.CSNumericTextBox csNumericTextBoxPINSim;
        private CSGUIControls.CSLabel csLabelWhichKindOfModemUsed;
        private CSGUIControls.CSCheckBox csCheckBoxAnalogModem;
        private CSGUIControls.CSCheckBox csCheckBoxNoModem;
        private CSGUIControls.CSTextBox csTextBoxATString;
        private CSGUIControls.CSGroupBox csGroupBoxFachmannParameter;
        private CSGUIControls.CSLabel csLabelModemInitString;

    }
}
