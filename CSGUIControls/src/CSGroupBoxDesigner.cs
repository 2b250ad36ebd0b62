/*
 * Designer for CSGroupBox that runs the base ParentControlDesigner setup first. It then enables
 * design mode on the box's InnerPanel under the name "InnerPanel", so the inner group box can be
 * edited in the designer.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace CSGUIControls
{
 
    public class CSGroupBoxDesigner : ParentControlDesigner
    {
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            //Initialize the designer and establish its mode.
            base.Initialize(component);

            // CSGroupBox names this designer through its DesignerAttribute, so the component is
            // expected to be that type.
            CSGroupBox owner = component as CSGroupBox;
            this.EnableDesignMode(owner.InnerPanel, "InnerPanel");
        }
     
        public CSGroupBoxDesigner()
        {
        }
    }
}
