/*
 * A ListView of saved package entries in which each row is tagged with a PackageFileArgs. One
 * AddItem adds a plain text row with no icons and a placeholder tag. The other shows date and
 * time, then the message for valid entries or a templated error text for invalid ones, with a
 * matching icon. RemoveItem finds rows by the Filename in their tags, and the native helpers
 * shorten long paths to a pixel width for the error text.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal class TabSavedListView : ListView {
    [DllImport("shlwapi.dll", EntryPoint = "PathCompactPathA")]
    private static extern int PathCompactPath(int hDC, StringBuilder Path, int dx);
    [DllImport("user32.dll", EntryPoint = "GetDesktopWindow")]
    private static extern IntPtr GetDesktopWindow();
    [DllImport("user32.dll", EntryPoint = "GetWindowDC")]
    private static extern IntPtr GetWindowDC(int ptr);

    public TabSavedListView() { }
    public void AddItem(string text) {
      // SmallImageList belongs to the whole view, so clearing it here removes icons from every row
      // until the other AddItem sets the list again.
      SmallImageList = null;
      var item = new ListViewItem();
      item.Text = text;
      // The placeholder tag with an empty filename keeps RemoveItem's cast working for this row.
      item.Tag = new PackageFileArgs(DateTime.Now, "", "", false);
      Items.Add(item);
    }
    public void AddItem(string defaultInternalErrorMessage, PackageFileArgs args) {
      SmallImageList = TabSavedImageList.GetImageList();
      var item = new ListViewItem();
      item.Text = args.Date.ToShortDateString() + " " + args.Date.ToLongTimeString();
      if (args.Valid) {
        item.SubItems.Add(args.Message);
        item.ImageIndex = TabSavedImageList.GetIndex(TabSavedIcons.TabSavedFile);
        item.ForeColor = System.Drawing.SystemColors.WindowText;
      } else {
        // The template's %1% receives the message, prefixed by the compacted path and a colon when
        // a filename exists. For example, template "Error: %1%", file C:\a\b.pkg and message "bad"
        // give "Error: C:\a\b.pkg:bad". The Replace calls strip the two-character texts
        // backslash-n and backslash-r, not actual line breaks.
        var CompactPathName = ToCompactPathName(args.Filename, 500);
        if (args.Filename == null || args.Filename.Trim().Length == 0) {
          item.SubItems.Add(defaultInternalErrorMessage.Replace("%1%", args.Message.Replace("\\n", "").Replace("\\r", "")));
        } else {
          item.SubItems.Add(defaultInternalErrorMessage.Replace("%1%", CompactPathName + ":" + args.Message.Replace("\\n", "").Replace("\\r", "")));
        }
        item.ImageIndex = TabSavedImageList.GetIndex(TabSavedIcons.TabSavedErrorFile);
        item.ForeColor = System.Drawing.SystemColors.GrayText;
      }
      item.Tag = args;
      Items.Add(item);
    }
    /// <summary>
    /// Removes only the first row whose tag Filename equals fileName exactly, case-sensitively. The
    /// break also stops the enumeration right after Items changes.
    /// </summary>
    public void RemoveItem(string fileName) {
      foreach (ListViewItem item in Items) {
        if (((PackageFileArgs)item.Tag).Filename == fileName) {
          item.Remove();
          break;
        }
      }
    }
    public void Clear() {
      Items.Clear();
    }
    /// <summary>
    /// Measures against the desktop window's device context. PathCompactPath rewrites the
    /// StringBuilder in place, replacing parts of the path with an ellipsis so it fits LenPixel
    /// pixels.
    /// </summary>
    private string ToCompactPathName(string FilePath, int LenPixel) {
      IntPtr HWND;
      IntPtr HDC;
      HWND = GetDesktopWindow();
      HDC = GetWindowDC(HWND.ToInt32());
      StringBuilder PathName = new StringBuilder(FilePath);
      PathCompactPath(HDC.ToInt32(), PathName, LenPixel);
      return PathName.ToString();
    }
  }
}
