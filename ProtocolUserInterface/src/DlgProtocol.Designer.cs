namespace ProtocolUserInterface
{
    partial class DlgProtocol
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
            this.ucProtocolDlg1 = new ProtocolUserInterface.UCProtocolDlg();
            this.SuspendLayout();
            // 
            // ucProtocolDlg1
            // 
            this.ucProtocolDlg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucProtocolDlg1.Location = new System.Drawing.Point(0, 0);
            this.ucProtocolDlg1.Name = "ucProtocolDlg1";
            this.ucProtocolDlg1.Size = new System.Drawing.Size(950, 533);
            this.ucProtocolDlg1.TabIndex = 0;
            // 
            // DlgProtocol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(950, 533);
            this.Controls.Add(this.ucProtocolDlg1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(850, 400);
            this.Name = "DlgProtocol";
            this.Text = "Protokoll";
            this.ResumeLayout(false);

        }

        #endregion

        private UCProtocolDlg ucProtocolDlg1;
    }
}
