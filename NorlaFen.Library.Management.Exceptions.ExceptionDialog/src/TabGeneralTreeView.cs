using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  /// <summary>
  /// Builds exception nodes; CreateNode does not insert the node, so the caller places it in the tree.
  /// </summary>
  internal class TabGeneralTreeView : TreeView {
    public TabGeneralTreeView() {
      ImageList = TabGeneralPropertyImageList.GetImageList();
    }
    public TreeNode CreateNode(ExceptionPoint exceptionPoint) {
      var node = new TreeNode();
      node.Text = exceptionPoint.Type;
      node.Tag = exceptionPoint;
      node.ImageIndex = TabGeneralPropertyImageList.GetIndex(TabGeneralIcons.TabGeneralException);
      // Same image when selected, so the icon does not change on selection.
      node.SelectedImageIndex = node.ImageIndex;
      return node;
    }
  }
}
