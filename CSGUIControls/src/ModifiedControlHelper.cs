/*
 * Connects a container to its children's change events: each control implementing IModifiedControl
 * that is added to the watched control has its ControlChanged hooked, and any such change sets
 * ControlModified to true on the owning instance. The two-argument constructor lets the watched
 * control differ from the owner, as with a wrapper and its inner panel.
 */
using System;
using System.Windows.Forms;

namespace CSGUIControls
{
	/// <summary>
	/// Description of ModifiedControlHelper.
	/// </summary>
	public class ModifiedControlHelper
	{
		public ModifiedControlHelper(Control toHelp)
		{
			toHelp.ControlAdded += new ControlEventHandler(NewControlAdded);
			
			instance = (IModifiedControl)toHelp;
		}
		
		public ModifiedControlHelper(IModifiedControl instance, Control toHelp)
		{
			toHelp.ControlAdded += new ControlEventHandler(NewControlAdded);
			
			this.instance = instance;
		}
		
		private void NewControlAdded(object sender, ControlEventArgs e)
		{
			Control ctrl = e.Control;
			
			Type type = typeof(IModifiedControl);
			// Only controls added after construction, and only direct children, are hooked.
			if(type.IsInstanceOfType(ctrl))
			{
				((IModifiedControl)ctrl).ControlChanged += new EventHandler(SubcontrolModified);
			}
		}
		
		private void SubcontrolModified(object sender, EventArgs e)
		{
			instance.ControlModified = true;
		}
		
		private bool controlModified = false;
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
		
		private IModifiedControl instance;
	}
}
