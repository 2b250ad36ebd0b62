/*
 * A tab control that reports changes from any modified-aware child, such as a tab page, added to
 * it. The helper hooks each added child's ControlChanged and sets this control's ControlModified
 * to true, which in turn raises ControlChanged to pass the change upward.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CSGUIControls
{
	/*
		System.Windows.Forms.TabControl
	*/
	/// <summary>
	/// Description of CSTabControl.
	/// </summary>
	public class CSTabControl : TabControl, IModifiedControl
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
		
		
		public CSTabControl()
		{
			// Created before InitializeComponent; children added before the helper's ControlAdded
			// handler exists would not be tracked.
			helper = new ModifiedControlHelper(this);
			
			InitializeComponent();
		}
		
		public CSTabControl(IContainer container)
		{
			container.Add(this);
			helper = new ModifiedControlHelper(this);
			
			InitializeComponent();
		}
		
		public event EventHandler  ControlChanged;
		
			private readonly ModifiedControlHelper helper;
			public bool ControlModified
		{
			set
			{
				helper.ControlModified = value;
				
				if(value)
				{
					if(ControlChanged != null)
					{
						ControlChanged(this, null);
					}
				}
			}
			get
			{
				return helper.ControlModified;
			}
		}
	}
}
