/*
 * A TabControl that takes its tab icons from the shared TabMainImageList.
 */
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal class TabMainControl : TabControl {
    public TabMainControl() {
      ImageList = TabMainImageList.GetImageList();
    }
  }
}
