// A stand-in for the Aga.Controls tree model (not served by a registry): the members the
// protocol window calls, nodes with text, tag and children.
using System;
using System.Collections.ObjectModel;

namespace Aga.Controls.Tree
{
    /// <summary>
    /// Holds the nodes a TreeViewAdv shows; every change of a node list tells the views.
    /// </summary>
    public class TreeModel
    {
        private readonly Node root;

        public TreeModel()
        {
            root = new Node();
            root.Model = this;
        }

        public Collection<Node> Nodes
        {
            get { return root.Nodes; }
        }

        public event EventHandler StructureChanged;

        internal void OnStructureChanged()
        {
            if (StructureChanged != null)
            {
                StructureChanged(this, EventArgs.Empty);
            }
        }
    }

    public class Node
    {
        private readonly NodeCollection nodes;

        public Node() : this("")
        {
        }

        public Node(string text)
        {
            Text = text;
            nodes = new NodeCollection(this);
        }

        public string Text { get; set; }

        public object Tag { get; set; }

        public Node Parent { get; private set; }

        public Collection<Node> Nodes
        {
            get { return nodes; }
        }

        internal TreeModel Model { get; set; }

        private void NotifyModel()
        {
            Node node = this;
            while (node.Parent != null)
            {
                node = node.Parent;
            }
            if (node.Model != null)
            {
                // Each insert, remove or clear raises StructureChanged here, while Aga.Controls
                // reports inserts and removals through NodesInserted and NodesRemoved.
                node.Model.OnStructureChanged();
            }
        }

        private class NodeCollection : Collection<Node>
        {
            private readonly Node owner;

            public NodeCollection(Node owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, Node item)
            {
                // Aga.Controls first removes a node from its old parent's list, but this stub
                // leaves it in that list as well.
                item.Parent = owner;
                base.InsertItem(index, item);
                owner.NotifyModel();
            }

            protected override void RemoveItem(int index)
            {
                this[index].Parent = null;
                base.RemoveItem(index);
                owner.NotifyModel();
            }

            protected override void ClearItems()
            {
                foreach (Node node in this)
                {
                    node.Parent = null;
                }
                base.ClearItems();
                owner.NotifyModel();
            }
        }
    }
}
