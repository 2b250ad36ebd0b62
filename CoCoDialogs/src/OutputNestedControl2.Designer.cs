namespace CoCoDialogs
{
    partial class OutputNestedControl2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.csGroupBox1 = new CSGUIControls.CSGroupBox(this.components);
            this.csTableLayoutPanel1 = new CSGUIControls.CSTableLayoutPanel();
            this.csLabelOutputSwitched = new CSGUIControls.CSLabel(this.components);
            this.csCheckBoxEntry1 = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxBuserror = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxStateOutput2 = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxEntry2 = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxEntry3 = new CSGUIControls.CSCheckBox(this.components);
            this.csGroupBox1.InnerPanel.SuspendLayout();
            this.csGroupBox1.SuspendLayout();
            this.csTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // csGroupBox1
            // 
            this.csGroupBox1.ControlModified = false;
            this.csGroupBox1.CustomText = "";
            this.csGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // csGroupBox1.InnerPanel
            // 
            this.csGroupBox1.InnerPanel.Controls.Add(this.csTableLayoutPanel1);
            this.csGroupBox1.InnerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csGroupBox1.InnerPanel.Location = new System.Drawing.Point(0, 0);
            this.csGroupBox1.InnerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.csGroupBox1.InnerPanel.Name = "InnerPanel";
            this.csGroupBox1.InnerPanel.Size = new System.Drawing.Size(334, 228);
            this.csGroupBox1.InnerPanel.TabIndex = 0;
            this.csGroupBox1.InnerPanel.TabStop = false;
            this.csGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.csGroupBox1.Name = "csGroupBox1";
            this.csGroupBox1.Size = new System.Drawing.Size(334, 228);
            this.csGroupBox1.TabIndex = 0;
            this.csGroupBox1.Title = "";
            // 
            // csTableLayoutPanel1
            // 
            this.csTableLayoutPanel1.ColumnCount = 1;
            this.csTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.csTableLayoutPanel1.ControlModified = false;
            this.csTableLayoutPanel1.Controls.Add(this.csLabelOutputSwitched, 0, 0);
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxEntry1, 0, 2);
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxBuserror, 0, 5);
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxStateOutput2, 0, 7);
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxEntry2, 0, 3);
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxEntry3, 0, 4);
            this.csTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csTableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.csTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.csTableLayoutPanel1.Name = "csTableLayoutPanel1";
            this.csTableLayoutPanel1.RowCount = 9;
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.Size = new System.Drawing.Size(328, 209);
            this.csTableLayoutPanel1.TabIndex = 0;
            this.csTableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.csTableLayoutPanel1_Paint);
            // 
            // csLabelOutputSwitched
            // 
            this.csLabelOutputSwitched.AutoSize = true;
            this.csLabelOutputSwitched.CustomText = "Ausgang 2 wird geschaltet mit";
            this.csLabelOutputSwitched.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csLabelOutputSwitched.Location = new System.Drawing.Point(3, 0);
            this.csLabelOutputSwitched.Name = "csLabelOutputSwitched";
            this.csLabelOutputSwitched.Size = new System.Drawing.Size(177, 13);
            this.csLabelOutputSwitched.TabIndex = 1;
            this.csLabelOutputSwitched.Text = "Ausgang 2 wird geschaltet mit";
            // 
            // csCheckBoxEntry1
            // 
            this.csCheckBoxEntry1.AutoSize = true;
            this.csCheckBoxEntry1.ControlModified = false;
            this.csCheckBoxEntry1.CustomText = "Eingang 1";
            this.csCheckBoxEntry1.Location = new System.Drawing.Point(3, 36);
            this.csCheckBoxEntry1.Name = "csCheckBoxEntry1";
            this.csCheckBoxEntry1.Size = new System.Drawing.Size(74, 17);
            this.csCheckBoxEntry1.TabIndex = 3;
            this.csCheckBoxEntry1.Text = "Eingang 1";
            this.csCheckBoxEntry1.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxBuserror
            // 
            this.csCheckBoxBuserror.AutoSize = true;
            this.csCheckBoxBuserror.ControlModified = false;
            this.csCheckBoxBuserror.CustomText = "Busfehler";
            this.csCheckBoxBuserror.Location = new System.Drawing.Point(3, 105);
            this.csCheckBoxBuserror.Name = "csCheckBoxBuserror";
            this.csCheckBoxBuserror.Size = new System.Drawing.Size(70, 17);
            this.csCheckBoxBuserror.TabIndex = 5;
            this.csCheckBoxBuserror.Text = "Busfehler";
            this.csCheckBoxBuserror.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxStateOutput2
            // 
            this.csCheckBoxStateOutput2.AutoCheck = false;
            this.csCheckBoxStateOutput2.AutoSize = true;
            this.csCheckBoxStateOutput2.ControlModified = false;
            this.csCheckBoxStateOutput2.CustomText = "Status Ausgang 2 (Anzeige)";
            this.csCheckBoxStateOutput2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csCheckBoxStateOutput2.Location = new System.Drawing.Point(3, 148);
            this.csCheckBoxStateOutput2.Name = "csCheckBoxStateOutput2";
            this.csCheckBoxStateOutput2.Size = new System.Drawing.Size(183, 17);
            this.csCheckBoxStateOutput2.TabIndex = 6;
            this.csCheckBoxStateOutput2.Text = "Status Ausgang 2 (Anzeige)";
            this.csCheckBoxStateOutput2.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxEntry2
            // 
            this.csCheckBoxEntry2.AutoSize = true;
            this.csCheckBoxEntry2.ControlModified = false;
            this.csCheckBoxEntry2.CustomText = "Eingang 2";
            this.csCheckBoxEntry2.Location = new System.Drawing.Point(3, 59);
            this.csCheckBoxEntry2.Name = "csCheckBoxEntry2";
            this.csCheckBoxEntry2.Size = new System.Drawing.Size(74, 17);
            this.csCheckBoxEntry2.TabIndex = 4;
            this.csCheckBoxEntry2.Text = "Eingang 2";
            this.csCheckBoxEntry2.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxEntry3
            // 
            this.csCheckBoxEntry3.AutoSize = true;
            this.csCheckBoxEntry3.ControlModified = false;
            this.csCheckBoxEntry3.CustomText = "Eingang 3";
            this.csCheckBoxEntry3.Location = new System.Drawing.Point(3, 82);
            this.csCheckBoxEntry3.Name = "csCheckBoxEntry3";
            this.csCheckBoxEntry3.Size = new System.Drawing.Size(74, 17);
            this.csCheckBoxEntry3.TabIndex = 7;
            this.csCheckBoxEntry3.Text = "Eingang 3";
            this.csCheckBoxEntry3.UseVisualStyleBackColor = true;
            // 
            // OutputNestedControl2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.csGroupBox1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(340, 234);
            this.Name = "OutputNestedControl2";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(340, 234);
            this.csGroupBox1.InnerPanel.ResumeLayout(false);
            this.csGroupBox1.ResumeLayout(false);
            this.csTableLayoutPanel1.ResumeLayout(false);
            this.csTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private CSGUIControls.CSGroupBox csGroupBox1;
        private CSGUIControls.CSTableLayoutPanel csTableLayoutPanel1;
        private CSGUIControls.CSLabel csLabelOutputSwitched;
        private CSGUIControls.CSCheckBox csCheckBoxEntry1;
        private CSGUIControls.CSCheckBox csCheckBoxEntry2;
        private CSGUIControls.CSCheckBox csCheckBoxBuserror;
        private CSGUIControls.CSCheckBox csCheckBoxStateOutput2;
        private CSGUIControls.CSCheckBox csCheckBoxEntry3;
    }
}
