using System;
namespace CoCoDialogs
{
    partial class Ask4Password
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.csTextBoxEnterPassword = new CSGUIControls.CSTextBox(this.components);
            this.csLabelEnterPassword = new CSGUIControls.CSLabel(this.components);
            this.csButtonOK = new CSGUIControls.CSButton(this.components);
            this.csButtonCancel = new CSGUIControls.CSButton(this.components);
            this.SuspendLayout();

            // csTextBoxEnterPassword
            this.csTextBoxEnterPassword.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.csTextBoxEnterPassword.Location = new System.Drawing.Point(157, 32);
            this.csTextBoxEnterPassword.Name = "csTextBoxEnterPassword";
            this.csTextBoxEnterPassword.Size = new System.Drawing.Size(153, 20);
            this.csTextBoxEnterPassword.TabIndex = 0;

            // csLabelEnterPassword
            this.csLabelEnterPassword.AutoSize = true;
            this.csLabelEnterPassword.CustomText = "Passwort eingeben:";
            this.csLabelEnterPassword.Location = new System.Drawing.Point(31, 35);
            this.csLabelEnterPassword.Name = "csLabelEnterPassword";
            this.csLabelEnterPassword.Size = new System.Drawing.Size(100, 13);
            this.csLabelEnterPassword.TabIndex = 1;
            this.csLabelEnterPassword.Text = "Passwort eingeben:";

            // csButtonOK
            this.csButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.csButtonOK.CustomText = "OK";
            this.csButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.csButtonOK.Location = new System.Drawing.Point(154, 74);
            this.csButtonOK.Name = "csButtonOK";
            this.csButtonOK.Size = new System.Drawing.Size(75, 23);
            this.csButtonOK.TabIndex = 2;
            this.csButtonOK.Text = "OK";
            this.csButtonOK.UseVisualStyleBackColor = true;
            this.csButtonOK.Click += new System.EventHandler(this.csButtonOK_Click);

            // csButtonCancel
            this.csButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.csButtonCancel.CustomText = "Cancel";
            this.csButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.csButtonCancel.Location = new System.Drawing.Point(235, 74);
            this.csButtonCancel.Name = "csButtonCancel";
            this.csButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.csButtonCancel.TabIndex = 3;
            this.csButtonCancel.Text = "Cancel";
            this.csButtonCancel.UseVisualStyleBackColor = true;

            // Ask4Password
            this.AcceptButton = this.csButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.csButtonCancel;
            this.ClientSize = new System.Drawing.Size(322, 116);
            this.Controls.Add(this.csButtonCancel);
            this.Controls.Add(this.csButtonOK);
            this.Controls.Add(this.csLabelEnterPassword);
            this.Controls.Add(this.csTextBoxEnterPassword);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(330, 150);
            this.Name = "Ask4Password";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private CSGUIControls.CSTextBox csTextBoxEnterPassword;
        private CSGUIControls.CSLabel csLabelEnterPassword;
        private CSGUIControls.CSButton csButtonOK;
        private CSGUIControls.CSButton csButtonCancel;
    }
}
