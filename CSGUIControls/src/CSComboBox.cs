/*
 * ComboBox that records when its selection changes. Both constructors run InitializeComponent and
 * then subscribe privateControlModified to SelectedIndexChanged. That handler sets the modified
 * flag and raises ControlChanged with the original event args. Any SelectedIndex change marks the
 * control modified, including one made from code. The flag stays true until a caller clears it
 * through ControlModified, and setting it does not raise the event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CSGUIControls
{
    public class CSComboBox : ComboBox, IModifiedControl
    {
        public CSComboBox()
        {
            //Don't call if inheriting / handled internally.
            InitializeComponent();

            this.SelectedIndexChanged += new System.EventHandler(this.privateControlModified);
        }

        //Constructor. Adds desinger support for custom container.
        public CSComboBox(System.ComponentModel.IContainer container)
        {
            // Registering with the supplied container lets that container dispose this control
            // along with its other components.
            container.Add(this);
            InitializeComponent();
            this.SelectedIndexChanged += new System.EventHandler(this.privateControlModified);
        }

        //Controlling event(s)
        public event EventHandler ControlChanged;

        private void privateControlModified(object sender, EventArgs e)
        {
            // The flag is set before the event is raised, so handlers that read ControlModified
            // already see true.
            this.controlModified = true;
            if (this.ControlChanged != null)
            {
                //Controlling event
                this.ControlChanged(this, e);
            }
        }

        // implement IModifiedControl
        private bool controlModified = false; 
        public bool ControlModified
        {
            get
            {
                return this.controlModified;
            }
            set
            {
                this.controlModified = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // vd support
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
