/*
 * UserControl base class that keeps its modified state in a ModifiedControlHelper. Every
 * ControlModified assignment is ignored until FirstReadDone has been set to true. Once it is true,
 * assigning true stores the flag and raises ControlChanged with null args, while assigning false
 * only stores it.
 */
using System.Windows.Forms;

namespace CSGUIControls
{
    public class NestedControlBase : UserControl, IModifiedControl
    {
        #region IModifiedControl interface items.

        public event System.EventHandler ControlChanged;
        public bool ControlModified
        {
            get
            {
                return this.helper.ControlModified;
            }
            set
            {
                // For example, with firstReadDone false, assigning ControlModified = true leaves
                // the getter's result unchanged and raises no event.
                if (!this.firstReadDone)
                {
                    return;
                }

                this.helper.ControlModified = value;
                if (value)
                {
                    if (this.ControlChanged != null)
                    {
                        this.ControlChanged(this, null);
                    }
                }
            }
        }

        private readonly ModifiedControlHelper helper;

        #endregion

        public NestedControlBase() 
        {
            this.helper = new ModifiedControlHelper(this);
        }

        public bool FirstReadDone
        {
            get
            {
                return this.firstReadDone;
            }
            set
            {
                this.firstReadDone = value;
            }
        }

        private bool firstReadDone = false;
    }
}
