using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CSGUIControls
{
    public class CSFlowLayoutPanel : FlowLayoutPanel, IModifiedControl
    {

        /// <summary>
        /// Both constructors must create helper, because it is readonly and ControlModified reads
        /// it.
        /// </summary>
        public CSFlowLayoutPanel()
        {
            //Don't call if inheriting / handled internally.
            InitializeComponent();

            //Create a helper object to inherit IModifiedControl interface
            this.helper = new ModifiedControlHelper(this);
        }

        //Constructor. Adds desinger support for custom container.
        public CSFlowLayoutPanel(System.ComponentModel.IContainer container)
        {
            // Registering with the owning container makes that container dispose this panel.
            container.Add(this);
            InitializeComponent();
            //Create a helper object to inherit IModifiedControl interface
            this.helper = new ModifiedControlHelper(this);
        }

        //Implement IModifiedControl interface
        public event EventHandler ControlChanged;

        public bool ControlModified
        {
            get
            {
                return this.helper.ControlModified;
            }
            set
            {
                // Assigning true raises ControlChanged with null EventArgs every time, even if the
                // flag was already true. Assigning false only updates the helper.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        // VS designer support.
        private System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
