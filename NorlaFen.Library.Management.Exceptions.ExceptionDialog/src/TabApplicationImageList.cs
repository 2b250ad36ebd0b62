/*
 * Holds one lazily created ImageList, shared process-wide, whose image keys are
 * TabApplicationIcons member names. AddIcon adds an icon under its key, or replaces the image at
 * that key's existing position. GetIndex returns -1 for a key not yet added, so icons must be
 * added before items take their indexes.
 */
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal static class TabApplicationImageList {
    private static ImageList _InnerImageList;
    private static ImageList InnerImageList {
      get {
        if (_InnerImageList == null) {
          _InnerImageList = new ImageList();
        }
        return _InnerImageList;
      }
    }
    public static void AddIcon(TabApplicationIcons type, System.Drawing.Icon icon) {
      if (!InnerImageList.Images.ContainsKey(type.ToString())) {
        InnerImageList.Images.Add(type.ToString(), icon);
      } else {
        var index = InnerImageList.Images.IndexOfKey(type.ToString());
        // The index setter takes an Image, so the icon is converted with ToBitmap.
        InnerImageList.Images[index] = icon.ToBitmap();
      }
    }
    public static int GetIndex(TabApplicationIcons icon) {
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
