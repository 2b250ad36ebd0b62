/*
 * Builds a small fixed-size dialog with two labelled combo boxes, one for unit and one for factor.
 * Its title comes from a dictionary lookup, not from the string assigned to Text.
 */
using System.Windows.Forms;

namespace CoCoDialogs
{
	/// <summary>
	/// Zusammenfassung für DisplayOptionsDialog.
	/// </summary>
	public class DisplayOptionsDialog : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private CSGUIControls.CSComboBox csComboBoxUnit;
        private CSGUIControls.CSLabel csLabelUnit;
        private CSGUIControls.CSLabel csLabelFactor;
        private CSGUIControls.CSComboBox csComboBoxFactor;
        /// <summary>
        /// InitializeComponent assigns Text while this is still "undefined", so the first title is
        /// the dictionary entry for that key.
        /// </summary>
        private string customText = "undefined";

        public DisplayOptionsDialog()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();

		}

		#region resx

		public string CustomText
		{
			get{return customText;}
			set
			{
				// Only stores the key; the title changes only when Text is assigned again
				// afterwards.
				customText = value;
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set
			{
				CSDictionary.Wordbook wordbook = CSDictionary.Wordbook.getInstance();
				// The assigned value is ignored; the title is always the wordbook text for
				// customText.
				base.Text = wordbook.GetDictionaryText(customText);
			}
		}
		#endregion resx
		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.csLabelFactor = new CSGUIControls.CSLabel(this.components);
            this.csComboBoxFactor = new CSGUIControls.CSComboBox(this.components);
            this.csLabelUnit = new CSGUIControls.CSLabel(this.components);
            this.csComboBoxUnit = new CSGUIControls.CSComboBox(this.components);
			this.SuspendLayout();
			// 
			// csLabelFactor
			// 
			this.csLabelFactor.AutoSize = true;
			this.csLabelFactor.CustomText = "Darstellung";
			this.csLabelFactor.Location = new System.Drawing.Point(5, 48);
			this.csLabelFactor.Name = "csLabelFactor";
			this.csLabelFactor.Size = new System.Drawing.Size(60, 13);
			this.csLabelFactor.TabIndex = 3;
			this.csLabelFactor.Text = "Darstellung";

			// 
			// csComboBoxFactor
			// 
			this.csComboBoxFactor.ControlModified = false;
			this.csComboBoxFactor.FormattingEnabled = true;
			this.csComboBoxFactor.Location = new System.Drawing.Point(93, 45);
			this.csComboBoxFactor.Name = "csComboBoxFactor";
            this.csComboBoxFactor.Size = new System.Drawing.Size(121, 21);
			this.csComboBoxFactor.TabIndex = 2;

			// 
			// csLabelUnit
			// 
			this.csLabelUnit.AutoSize = true;
			this.csLabelUnit.CustomText = "Darstellung";
			this.csLabelUnit.Location = new System.Drawing.Point(5, 15);
			this.csLabelUnit.Name = "csLabelUnit";
			this.csLabelUnit.Size = new System.Drawing.Size(60, 13);
			this.csLabelUnit.TabIndex = 1;
			this.csLabelUnit.Text = "Darstellung";

			// 
			// csComboBoxUnit
			// 
			this.csComboBoxUnit.ControlModified = false;
			this.csComboBoxUnit.FormattingEnabled = true;
			this.csComboBoxUnit.Location = new System.Drawing.Point(93, 12);
			this.csComboBoxUnit.Name = "csComboBoxUnit";
			this.csComboBoxUnit.Size = new System.Drawing.Size(121, 21);
			this.csComboBoxUnit.TabIndex = 0;

			// 
			// DisplayOptionsDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(225, 81);
            this.Controls.Add(this.csLabelFactor);
			this.Controls.Add(this.csComboBoxFactor);
			this.Controls.Add(this.csLabelUnit);
			this.Controls.Add(this.csComboBoxUnit);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DisplayOptionsDialog";
			this.ShowIcon = false;
			this.Text = "??";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
