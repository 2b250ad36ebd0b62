/*
 * One static, lazily built ImageList keyed by TabGeneralIcons names, used by the property list and
 * the exception tree. AddIcon adds a key once and later overwrites that slot in place. GetIndex
 * gives -1 for an unregistered key, so icons must be in place before rows pick their indexes.
 */
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal static class TabGeneralPropertyImageList {
    private static ImageList _InnerImageList;
    private static ImageList InnerImageList {
      get {
        if (_InnerImageList == null) {
          _InnerImageList = new ImageList();
        }
        return _InnerImageList;
      }
    }
    public static void AddIcon(TabGeneralIcons type, System.Drawing.Icon icon) {
      if (!InnerImageList.Images.ContainsKey(type.ToString())) {
        InnerImageList.Images.Add(type.ToString(), icon);
      } else {
        var index = InnerImageList.Images.IndexOfKey(type.ToString());
        // Overwriting by index requires an Image, so the icon is converted with ToBitmap.
        InnerImageList.Images[index] = icon.ToBitmap();
      }
    }
    public static int GetIndex(TabGeneralIcons icon) {
      if (!InnerImageList.Images.Keys.Contains(icon.ToString())) {
        return -1;
      } else {
        return InnerImageList.Images.IndexOfKey(icon.ToString());
      }
    }
    public static ImageList GetImageList() {
      return InnerImageList;
    }
  }
}
