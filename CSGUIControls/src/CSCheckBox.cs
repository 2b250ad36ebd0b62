/*
 * A check box that marks itself modified and raises ControlChanged whenever its checked state
 * flips. Writing Text ignores the assigned value and shows the Wordbook translation of CustomText
 * instead, so CustomText must be set before Text for the caption to be right.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CSDictionary;

namespace CSGUIControls
{
	/// <summary>
	/// Description of CSCheckBox.
	/// </summary>
	public class CSCheckBox : CheckBox, IModifiedControl
	{
		private System.ComponentModel.IContainer components;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		
		public CSCheckBox()
		{
			InitializeComponent();
			CheckedChanged += new EventHandler(privateControlModified);;
		}
		
		public CSCheckBox(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			CheckedChanged += new EventHandler(privateControlModified);;
		}
		
		public event EventHandler  ControlChanged;
		private bool controlModified = false;
		/// <summary>
		/// Runs on CheckedChanged: sets the flag, then forwards the original event args to
		/// listeners. The flag stays true until a caller writes false to ControlModified.
		/// </summary>
		private void privateControlModified(object sender, EventArgs e)
		{
			controlModified = true;
			
			if(ControlChanged != null)
			{
				ControlChanged(this, e);
			}
		}
		
		public bool ControlModified
		{
			set
			{
				controlModified = value;
			}
			get
			{
				return controlModified;
			}
		}
		
		private string customText = "undefined";
		public string CustomText
		{
			set
			{
				customText = value;
			}
			get
			{
				return customText;
			}
		}
		
		public override string Text
		{
			set
			{
				Wordbook dict = Wordbook.getInstance();
				
				base.Text = dict.GetDictionaryText(customText);
			}
			get
			{
				return base.Text;
			}
		}
	}
}
