/*
 * Designer that runs base initialization and then enables design mode on a CSPanel's InnerPanel,
 * named "InnerPanel", so its contents can be edited in the designer.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace CSGUIControls
{

    class CSPanelDesigner : ParentControlDesigner
    {
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            //Initialize the designer and establish its mode.
            base.Initialize(component);

            CSPanel owner = component as CSPanel;
            this.EnableDesignMode(owner.InnerPanel, "InnerPanel");
        }
    }
}
