/*
 * Shows one output's settings as check boxes and converts them to and from an OutputDTO.
 * setOutputDTO copies the DTO's five flags onto the boxes and then sets FirstReadDone, and
 * getOutputDTO builds a new DTO from whatever the boxes show at that moment. The state box is
 * created with AutoCheck off, so its value comes from dto.State rather than from clicks.
 */
#region

using System.ComponentModel;
using System.Windows.Forms;
using CoCoDTOObjects;
using CSGUIControls;

#endregion

namespace CoCoDialogs
{
    /// <summary>
    /// Adds nothing to NestedControlBase and serves as the base class of OutputNestedControl1.
    /// </summary>
    public class OutputNestedControlBase : NestedControlBase
    {
    }

    public class OutputNestedControl1 : OutputNestedControlBase
    {
        private IContainer components;
        private CSGroupBox csGroupBox1;
        private CSTableLayoutPanel csTableLayoutPanel1;
        private CSCheckBox csCheckBoxUseOutput1;
        private CSLabel csLabelOutputSwitched;
        private CSLabel csLabel1;
        private CSCheckBox csCheckBoxEntry1;
        private CSCheckBox csCheckBoxEntry2;
        private CSCheckBox csCheckBoxBuserror;
        private CSCheckBox csCheckBoxStateOutput1;


        /// <summary>
        /// Disposes the components container that the group box and check boxes were created with,
        /// then lets the base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.csGroupBox1 = new CSGUIControls.CSGroupBox(this.components);
            this.csTableLayoutPanel1 = new CSGUIControls.CSTableLayoutPanel();
            this.csCheckBoxUseOutput1 = new CSGUIControls.CSCheckBox(this.components);
            this.csLabelOutputSwitched = new CSGUIControls.CSLabel(this.components);
            this.csLabel1 = new CSGUIControls.CSLabel(this.components);
            this.csCheckBoxEntry1 = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxEntry2 = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxBuserror = new CSGUIControls.CSCheckBox(this.components);
            this.csCheckBoxStateOutput1 = new CSGUIControls.CSCheckBox(this.components);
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
            this.csTableLayoutPanel1.ColumnCount = 2;
            this.csTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.csTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.csTableLayoutPanel1.ControlModified = false;
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxUseOutput1, 0, 0);
            this.csTableLayoutPanel1.Controls.Add(this.csLabelOutputSwitched, 0, 2);
            this.csTableLayoutPanel1.Controls.Add(this.csLabel1, 1, 2);
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxEntry1, 0, 4);
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxEntry2, 0, 5);
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxBuserror, 0, 6);
            this.csTableLayoutPanel1.Controls.Add(this.csCheckBoxStateOutput1, 0, 8);
            this.csTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.csTableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.csTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.csTableLayoutPanel1.Name = "csTableLayoutPanel1";
            this.csTableLayoutPanel1.RowCount = 10;
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.csTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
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
            // csCheckBoxUseOutput1
            // 
            this.csCheckBoxUseOutput1.AutoSize = true;
            this.csTableLayoutPanel1.SetColumnSpan(this.csCheckBoxUseOutput1, 2);
            this.csCheckBoxUseOutput1.ControlModified = false;
            this.csCheckBoxUseOutput1.CustomText = "Ausgang 1 benutzen (Deaktiviert Eingang 3)";
            this.csCheckBoxUseOutput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csCheckBoxUseOutput1.Location = new System.Drawing.Point(3, 3);
            this.csCheckBoxUseOutput1.Name = "csCheckBoxUseOutput1";
            this.csCheckBoxUseOutput1.Size = new System.Drawing.Size(277, 17);
            this.csCheckBoxUseOutput1.TabIndex = 0;
            this.csCheckBoxUseOutput1.Text = "Ausgang 1 benutzen (Deaktiviert Eingang 3)";
            this.csCheckBoxUseOutput1.UseVisualStyleBackColor = true;
            // 
            // csLabelOutputSwitched
            // 
            this.csLabelOutputSwitched.AutoSize = true;
            this.csLabelOutputSwitched.CustomText = "Ausgang 1 schaltet bei";
            this.csLabelOutputSwitched.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csLabelOutputSwitched.Location = new System.Drawing.Point(3, 43);
            this.csLabelOutputSwitched.Name = "csLabelOutputSwitched";
            this.csLabelOutputSwitched.Size = new System.Drawing.Size(137, 13);
            this.csLabelOutputSwitched.TabIndex = 1;
            this.csLabelOutputSwitched.Text = "Ausgang 1 schaltet bei";
            // 
            // csLabel1
            // 
            this.csLabel1.AutoSize = true;
            this.csLabel1.CustomText = "(SELV, Open Kollektor)";
            this.csLabel1.Location = new System.Drawing.Point(192, 43);
            this.csLabel1.Name = "csLabel1";
            this.csLabel1.Size = new System.Drawing.Size(116, 13);
            this.csLabel1.TabIndex = 2;
            this.csLabel1.Text = "(SELV, Open Kollektor)";
            // 
            // csCheckBoxEntry1
            // 
            this.csCheckBoxEntry1.AutoSize = true;
            this.csCheckBoxEntry1.ControlModified = false;
            this.csCheckBoxEntry1.CustomText = "Eingang 1";
            this.csCheckBoxEntry1.Location = new System.Drawing.Point(3, 79);
            this.csCheckBoxEntry1.Name = "csCheckBoxEntry1";
            this.csCheckBoxEntry1.Size = new System.Drawing.Size(74, 17);
            this.csCheckBoxEntry1.TabIndex = 3;
            this.csCheckBoxEntry1.Text = "Eingang 1";
            this.csCheckBoxEntry1.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxEntry2
            // 
            this.csCheckBoxEntry2.AutoSize = true;
            this.csCheckBoxEntry2.ControlModified = false;
            this.csCheckBoxEntry2.CustomText = "Eingang 2";
            this.csCheckBoxEntry2.Location = new System.Drawing.Point(3, 102);
            this.csCheckBoxEntry2.Name = "csCheckBoxEntry2";
            this.csCheckBoxEntry2.Size = new System.Drawing.Size(74, 17);
            this.csCheckBoxEntry2.TabIndex = 4;
            this.csCheckBoxEntry2.Text = "Eingang 2";
            this.csCheckBoxEntry2.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxBuserror
            // 
            this.csCheckBoxBuserror.AutoSize = true;
            this.csCheckBoxBuserror.ControlModified = false;
            this.csCheckBoxBuserror.CustomText = "Busfehler";
            this.csCheckBoxBuserror.Location = new System.Drawing.Point(3, 125);
            this.csCheckBoxBuserror.Name = "csCheckBoxBuserror";
            this.csCheckBoxBuserror.Size = new System.Drawing.Size(70, 17);
            this.csCheckBoxBuserror.TabIndex = 5;
            this.csCheckBoxBuserror.Text = "Busfehler";
            this.csCheckBoxBuserror.UseVisualStyleBackColor = true;
            // 
            // csCheckBoxStateOutput1
            // 
            this.csCheckBoxStateOutput1.AutoCheck = false;
            this.csCheckBoxStateOutput1.AutoSize = true;
            this.csCheckBoxStateOutput1.ControlModified = false;
            this.csCheckBoxStateOutput1.CustomText = "Status Ausgang 1 (Anzeige)";
            this.csCheckBoxStateOutput1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.csCheckBoxStateOutput1.Location = new System.Drawing.Point(3, 168);
            this.csCheckBoxStateOutput1.Name = "csCheckBoxStateOutput1";
            this.csCheckBoxStateOutput1.Size = new System.Drawing.Size(183, 17);
            this.csCheckBoxStateOutput1.TabIndex = 6;
            this.csCheckBoxStateOutput1.Text = "Status Ausgang 1 (Anzeige)";
            this.csCheckBoxStateOutput1.UseVisualStyleBackColor = true;
            // 
            // OutputNestedControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.Controls.Add(this.csGroupBox1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(340, 234);
            this.Name = "OutputNestedControl1";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(340, 234);
            this.csGroupBox1.InnerPanel.ResumeLayout(false);
            this.csGroupBox1.ResumeLayout(false);
            this.csTableLayoutPanel1.ResumeLayout(false);
            this.csTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public OutputNestedControl1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Expects a non-null dto and sets FirstReadDone only after all five boxes have been
        /// updated.
        /// </summary>
        public void setOutputDTO(OutputDTO dto)
        {
            csCheckBoxUseOutput1.Checked = dto.UseOutput;
            csCheckBoxEntry1.Checked = dto.EnableEntry1;
            csCheckBoxEntry2.Checked = dto.EnableEntry2;
            csCheckBoxBuserror.Checked = dto.EnableBuserror;
            csCheckBoxStateOutput1.Checked = dto.State;
            FirstReadDone = true;
        }

        /// <summary>
        /// Returns a new DTO on each call, and the state flag is read back from its box like the
        /// other four.
        /// </summary>
        public OutputDTO getOutputDTO()
        {
            var dto = new OutputDTO();
            dto.UseOutput = csCheckBoxUseOutput1.Checked;
            dto.EnableEntry1 = csCheckBoxEntry1.Checked;
            dto.EnableEntry2 = csCheckBoxEntry2.Checked;
            dto.EnableBuserror = csCheckBoxBuserror.Checked;
            dto.State = csCheckBoxStateOutput1.Checked;
            return dto;
        }

        private void csTableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
