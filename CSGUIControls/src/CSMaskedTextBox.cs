using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CSGUIControls
{
	/// <summary>
	/// Description of CSMaskedTextBox.
	/// </summary>
	public class CSMaskedTextBox : TextBox, IModifiedControl
	{
		/// <summary>
		/// Despite its name, this is a plain TextBox with edit tracking and no input mask.
		/// </summary>
		public CSMaskedTextBox()
		{
			InitializeComponent();
			InitializeHandler();
		}
		
		public CSMaskedTextBox(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			InitializeHandler();
		}
		
		private void InitializeHandler()
		{
			// Every TextChanged event, including one caused by setting Text from code, sets the
			// modified flag.
			TextChanged += new EventHandler(privateControlModified);
		}
		
		public event EventHandler  ControlChanged;
		private bool controlModified = false;
		/// <summary>
		/// e is the TextChanged argument, so listeners get the original EventArgs rather than null.
		/// </summary>
		private void privateControlModified(object sender, EventArgs e)
		{
			controlModified = true;
			
			if(ControlChanged != null)
			{
				ControlChanged(this, e);
			}
		}
		
		/// <summary>
		/// The setter does not raise ControlChanged, so resetting to false is silent.
		/// </summary>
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
		
		private System.ComponentModel.IContainer components;
		
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
