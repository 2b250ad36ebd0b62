/*
 * A ListView whose rows show a caption ending in a colon and one value column, with the property
 * icon from the shared TabGeneralPropertyImageList. The three-argument AddItem joins two values
 * with a slash, so ("Thread", "Main", "7") gives "Thread:" and "Main/7".
 */
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal class TabGeneralPropertyListView : ListView {
    public TabGeneralPropertyListView() {
      SmallImageList = TabGeneralPropertyImageList.GetImageList();
    }
    public void AddItem(string description, string value) {
      var item = new ListViewItem();
      item.ImageIndex = TabGeneralPropertyImageList.GetIndex(TabGeneralIcons.TabGeneralProperty);
      item.Text = description + ":";
      item.SubItems.Add(value);
      Items.Add(item);
    }
    public void AddItem(string description, string value1, string value2) {
      var item = new ListViewItem();
      item.ImageIndex = TabGeneralPropertyImageList.GetIndex(TabGeneralIcons.TabGeneralProperty);
      item.Text = description + ":";
      item.SubItems.Add(value1 + "/" + value2);
      Items.Add(item);
    }
    public void Clear() {
      Items.Clear();
    }
  }
}
