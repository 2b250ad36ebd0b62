/*
 * Keeps one lazily created ImageList for the saved tab's file icons, keyed by TabSavedIcons names.
 * AddIcon inserts or replaces an entry, and GetIndex maps an enum value to its position in the
 * list returned by GetImageList.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    public enum TabSavedIcons
    {
        TabSavedFile,
        TabSavedErrorFile
    }

    internal static class TabSavedImageList
    {
        #region Members
        private static ImageList _InnerImageList;

        private static ImageList InnerImageList
        {
            get
            {
                if (_InnerImageList == null)
                {
                    _InnerImageList = new ImageList();
                }
                return _InnerImageList;
            }
        }


        #endregion

        #region Methods
        #region Public
        #region Hinzufügen
        public static void AddIcon(TabSavedIcons type, System.Drawing.Icon icon)
        {
            // Keying by the enum name means re-adding the same value overwrites the image in
            // place, so indices given out earlier keep pointing at it.
            if (!InnerImageList.Images.ContainsKey(type.ToString()))
            {
                InnerImageList.Images.Add(type.ToString(), icon);
            }
            else
            {
                int position = InnerImageList.Images.IndexOfKey(type.ToString());
                InnerImageList.Images[position] = icon.ToBitmap();
            }
        }
        #endregion
        #region Auslesen
        public static int GetIndex(TabSavedIcons icon)
        {
            // Returns -1 when the icon was never added; otherwise the insertion position, e.g. 1
            // for TabSavedErrorFile if it was added second.
            if (!InnerImageList.Images.Keys.Contains(icon.ToString()))
            {
                return -1;
            }
            else
            {
                return InnerImageList.Images.IndexOfKey(icon.ToString());
            }
        }
        public static ImageList GetImageList()
        {
            return InnerImageList;
        }
        #endregion
        #endregion
        #endregion
    }
}
