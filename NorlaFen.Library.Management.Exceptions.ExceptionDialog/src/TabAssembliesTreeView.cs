/*
 * Tree view for assembly details that attaches a shared icon list when it is built and offers
 * factory methods for labelled nodes. Most factories format the text as "prefix: value" through
 * one private helper. Each factory picks an icon from TabAssembliesIcons, asks
 * TabAssembliesImageList for its index, and uses that index for both the normal and selected
 * image. The nodes are returned detached, and the caller places them in the tree.
 */
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    /// <summary>
    /// Keys for the tree's icons; each node factory below asks TabAssembliesImageList for the index
    /// of one of these values.
    /// </summary>
    public enum TabAssembliesIcons
    {
        TabAssembliesNo,
        TabAssembliesYes,
        TabAssembliesAttribute,
        TabAssembliesImage,
        TabAssembliesFile,
        TabAssembliesException,
        TabAssembliesCodebase,
        TabAssembliesLocation,
        TabAssembliesName,
        TabAssembliesCache
    }

    internal class TabAssembliesTreeView : TreeView
    {
        #region Constructor
        public TabAssembliesTreeView()
            : base()
        {
            // Attaching the shared list at construction lets the ImageIndex values set by the
            // factories refer into it.
            this.ImageList = TabAssembliesImageList.GetImageList();
        }

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Builds a yes/no leaf: for example ("ReadOnly", true, "Yes", "No") gives text "ReadOnly:
        /// Yes" with the TabAssembliesYes icon, while false gives "ReadOnly: No" with
        /// TabAssembliesNo.
        /// </summary>
        public TreeNode CreateFileAttributeNode(string text, bool attributeValue, string trueString, string falseString)
        {
            TreeNode node = new TreeNode();
            if (attributeValue)
            {
                node.Text = text + ": " + trueString;
                node.ImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesYes);
                // Setting the selected index to the same value keeps the icon unchanged when the
                // node is selected.
                node.SelectedImageIndex = node.ImageIndex;
            }
            else
            {
                node.Text = text + ": " + falseString;
                node.ImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesNo);
                node.SelectedImageIndex = node.ImageIndex;
            }
            return node;
        }

        /// <summary>
        /// Unlike the other factories, the text is the name alone, without the prefix format.
        /// </summary>
        public TreeNode CreateAttributesNode(string name)
        {
            TreeNode attributeNode = new TreeNode(name);

            attributeNode.ImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesAttribute);
            attributeNode.SelectedImageIndex = attributeNode.ImageIndex;
            return attributeNode;
        }

        /// <summary>
        /// The factories here return detached nodes; adding them to Nodes or to a parent is left to
        /// the caller.
        /// </summary>
        public TreeNode CreateFileNode(string prefix, string name)
        {

            TreeNode fileNode = this.CreatePrefixNode(prefix, name);
            fileNode.ImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesFile);
            fileNode.SelectedImageIndex = fileNode.ImageIndex;
            return fileNode;
        }

        public TreeNode CreateFullnameNode(string prefix, string fullName)
        {

            TreeNode fullNameNode = this.CreatePrefixNode(prefix, fullName);
            fullNameNode.ImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesName);
            fullNameNode.SelectedImageIndex = fullNameNode.ImageIndex;
            return fullNameNode;
        }

        public TreeNode CreateCodebaseNode(string prefix, string codeBase)
        {
            TreeNode codeBaseNode = this.CreatePrefixNode(prefix, codeBase);
            codeBaseNode.ImageIndex = codeBaseNode.SelectedImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesCodebase);
            return codeBaseNode;
        }

        public TreeNode CreateLocationNode(string prefix, string location)
        {
            TreeNode locationNode = this.CreatePrefixNode(prefix, location);
            locationNode.ImageIndex = locationNode.SelectedImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesLocation);
            return locationNode;
        }

        public TreeNode CreateImageNode(string prefix, string image)
        {
            TreeNode imageNode = this.CreatePrefixNode(prefix, image);
            imageNode.ImageIndex = imageNode.SelectedImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesImage);
            return imageNode;
        }

        public TreeNode CreateFromCacheNode(string prefix, string fromCache)
        {
            TreeNode fromCacheNode = this.CreatePrefixNode(prefix, fromCache);
            fromCacheNode.ImageIndex = fromCacheNode.SelectedImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesCache);
            return fromCacheNode;
        }

        #region Exceptions
        public TreeNode CreateExceptionNode(string prefix, string name)
        {
            // new char() is the NUL character, so every NUL in name is removed before display; a
            // null name throws here.
            string newName = name.Replace(new char().ToString(), "");
            TreeNode exceptionNode = this.CreatePrefixNode(prefix, newName);

            exceptionNode.ImageIndex = TabAssembliesImageList.GetIndex(TabAssembliesIcons.TabAssembliesException);
            exceptionNode.SelectedImageIndex = exceptionNode.ImageIndex;
            return exceptionNode;
        }


        #endregion

        #endregion

        #region Private
        /// <summary>
        /// Shared text format for the prefixed factories: ("Name", "Lib") becomes "Name: Lib", and
        /// a null name adds nothing after the colon.
        /// </summary>
        private TreeNode CreatePrefixNode(string prefix, string name)
        {
            return new TreeNode(prefix + ": " + name);
        }
        #endregion
        #endregion
    }
}
