/*
 * A text box that sets a modified flag on every text change and forwards the event through
 * ControlChanged. The flag stays set until a caller writes false to ControlModified, and text
 * written from code counts as a change too.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CSGUIControls
{
	/*
		System.Windows.Forms.TextBox	
	*/
	/// <summary>
	/// Description of CSTextBox.
	/// </summary>
	public class CSTextBox : TextBox, IModifiedControl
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
		
		public CSTextBox()
		{
			InitializeComponent();
			InitializeHandler();
		}
		
		public CSTextBox(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			InitializeHandler();
		}
		
		/// <summary>
		/// Called by both constructors after InitializeComponent so each instance subscribes
		/// exactly once.
		/// </summary>
		private void InitializeHandler()
		{
			TextChanged += new EventHandler(privateControlModified);
		}
		
		public event EventHandler  ControlChanged;
		private bool controlModified = false;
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
	}
}
