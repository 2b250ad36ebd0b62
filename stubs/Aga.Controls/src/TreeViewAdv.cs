// A stand-in for the Aga.Controls TreeViewAdv (not served by a registry): a WinForms TreeView
// that shows a TreeModel and keeps a multiple selection (Ctrl+click adds or removes a node).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Aga.Controls.Tree.NodeControls;

namespace Aga.Controls.Tree
{
    public enum TreeSelectionMode
    {
        Single,
        Multi
    }

    /// <summary>
    /// A shown node; Tag is the model Node. Level counts the hidden root as level 0.
    /// </summary>
    public class TreeNodeAdv : TreeNode
    {
        public TreeNodeAdv(Node node, string text) : base(text)
        {
            Tag = node;
        }

        public new int Level
        {
            get { return base.Level + 1; }
        }
    }

    public class TreeViewAdv : TreeView
    {
        private TreeModel model;
        private readonly Collection<NodeControl> nodeControls = new Collection<NodeControl>();
        private readonly List<TreeNodeAdv> selectedNodes = new List<TreeNodeAdv>();

        public TreeViewAdv()
        {
            HideSelection = false;
        }

        public event EventHandler SelectionChanged;

        /// <summary>
        /// In this stub, DefaultToolTipProvider and DragDropMarkColor are only stored and change
        /// nothing on screen, unlike in Aga.Controls, where they supply tooltips and the
        /// drag-and-drop mark.
        /// </summary>
        public object DefaultToolTipProvider { get; set; }

        public Color DragDropMarkColor { get; set; }

        public TreeSelectionMode SelectionMode { get; set; }

        public Collection<NodeControl> NodeControls
        {
            get { return nodeControls; }
        }

        public ReadOnlyCollection<TreeNodeAdv> SelectedNodes
        {
            get { return selectedNodes.AsReadOnly(); }
        }

        public TreeModel Model
        {
            get { return model; }
            set
            {
                if (model != null)
                {
                    model.StructureChanged -= model_StructureChanged;
                }
                model = value;
                if (model != null)
                {
                    model.StructureChanged += model_StructureChanged;
                }
                model_StructureChanged(this, EventArgs.Empty);
            }
        }

        private void model_StructureChanged(object sender, EventArgs e)
        {
            BeginUpdate();
            Nodes.Clear();
            if (model != null)
            {
                AddNodes(Nodes, model.Nodes);
            }
            EndUpdate();
            selectedNodes.Clear();
            OnSelectionChanged();
        }

        private void AddNodes(TreeNodeCollection target, Collection<Node> source)
        {
            foreach (Node node in source)
            {
                // Only the first node control gives a node's text here, read once when the tree is
                // rebuilt, whereas Aga.Controls draws every node control for each node.
                string text = nodeControls.Count > 0 ? nodeControls[0].GetText(node) : node.Text;
                TreeNodeAdv treeNode = new TreeNodeAdv(node, text);
                target.Add(treeNode);
                AddNodes(treeNode.Nodes, node.Nodes);
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            TreeNodeAdv node = (TreeNodeAdv)e.Node;
            bool toggle = SelectionMode == TreeSelectionMode.Multi && (ModifierKeys & Keys.Control) != 0;
            if (!toggle)
            {
                foreach (TreeNodeAdv selected in selectedNodes)
                {
                    Mark(selected, false);
                }
                selectedNodes.Clear();
            }
            if (toggle && selectedNodes.Remove(node))
            {
                Mark(node, false);
            }
            else
            {
                selectedNodes.Add(node);
                Mark(node, true);
            }
            OnSelectionChanged();
        }

        private static void Mark(TreeNode node, bool selected)
        {
            node.BackColor = selected ? SystemColors.Highlight : Color.Empty;
            node.ForeColor = selected ? SystemColors.HighlightText : Color.Empty;
        }

        private void OnSelectionChanged()
        {
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }
    }
}
