// A stand-in for the Aga.Controls node controls (not served by a registry): NodeTextBox shows
// the node property named by DataPropertyName.
using System.ComponentModel;

namespace Aga.Controls.Tree.NodeControls
{
    public abstract class NodeControl : Component
    {
        public object ParentColumn { get; set; }

        public int LeftMargin { get; set; }

        internal abstract string GetText(Node node);
    }

    public class NodeTextBox : NodeControl
    {
        public string DataPropertyName { get; set; }

        public bool EditEnabled { get; set; }

        public bool IncrementalSearchEnabled { get; set; }

        internal override string GetText(Node node)
        {
            object value = node.GetType().GetProperty(DataPropertyName).GetValue(node, null);
            return value == null ? "" : value.ToString();
        }
    }
}
