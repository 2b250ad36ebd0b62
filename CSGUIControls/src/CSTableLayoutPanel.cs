/*
 * A table layout panel that reports changes from modified-aware controls added to its cells: the
 * helper hooks each added child's ControlChanged and sets this panel's ControlModified to true,
 * which raises ControlChanged so the change bubbles to enclosing containers.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CSGUIControls
{
  /*
  	 System.Windows.Forms.TableLayoutPanel
  */
  /// <summary>
  /// Description of CSTableLayoutPanel.
  /// </summary>
  public class CSTableLayoutPanel : TableLayoutPanel, IModifiedControl
  {
    public CSTableLayoutPanel()
    {
			helper = new ModifiedControlHelper(this);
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
