/*
 * A ListView with one row per StackPoint and the stack-code icon on each row. The text is
 * flattened to one line by removing carriage returns and line feeds, then trimmed.
 */
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal class TabGeneralStackListView : ListView {
    public TabGeneralStackListView() {
      SmallImageList = TabGeneralStackImageList.GetImageList();
    }
    public void AddItem(StackPoint stackPoint) {
      var item = new ListViewItem();
      item.Text = stackPoint.Text.Replace("\r", "").Replace("\n", "").Trim();
      item.ImageIndex = TabGeneralStackImageList.GetIndex(TabGeneralIcons.TabGeneralStackCode);
      Items.Add(item);
    }
    public void Clear() {
      Items.Clear();
    }
  }
}
