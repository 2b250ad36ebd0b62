/*
 * Keeps one process-wide ImageList for the general tab's icons, created on first use. Icons are
 * stored under their TabGeneralIcons name. AddIcon inserts a new entry or replaces an existing
 * one. GetIndex turns an enum value into a position in the list that GetImageList hands out, so
 * controls using that list can show the icons by index.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    public enum TabGeneralIcons
    {
        TabGeneralException,
        TabGeneralProperty,
        TabGeneralStackCode
    };
    internal static class TabGeneralStackImageList
    {
        #region Members
        private static ImageList _InnerImageList;
        #endregion

        #region Methods
        #region Public
        #region Hinzufügen
        public static void AddIcon(TabGeneralIcons type, System.Drawing.Icon icon)
        {
            // The enum name is the image key, so a second AddIcon for the same value replaces the
            // image at its existing position and indices already handed out stay valid.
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
        public static int GetIndex(TabGeneralIcons icon)
        {
            // Returns -1 for an icon never added; otherwise its position in insertion order, e.g.
            // 0 when TabGeneralProperty was the first icon added.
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

        #region Properties
        #region Private
        /// <summary>
        /// Lesen von ImageList
        /// </summary>
        private static ImageList InnerImageList
        {
            get
            {
                // Created on first use and then shared by every caller of this class.
                if (_InnerImageList == null)
                {
                    _InnerImageList = new ImageList();
                }
                return _InnerImageList;
            }
        }
        #endregion
        #endregion
    }
}
