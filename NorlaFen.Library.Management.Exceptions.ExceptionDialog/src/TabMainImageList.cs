/*
 * Lazily builds one shared ImageList that holds an image for every TabMainIcons name, keyed by
 * that name and loaded through Resources.GetIcon. Callers take the list for a control, look up an
 * index by enum value, or add or replace an image under the same key.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    internal static class TabMainImageList
    {
        static ImageList _InnerImageList;
        public static int GetIndex(TabMainIcons icon)
        {
            if (!InnerImageList.Images.Keys.Contains(icon.ToString()))
            {
                // A value that is not a named TabMainIcons member turns into a numeric string, has
                // no key and yields -1.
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

        public static void AddIcon(TabMainIcons type, Icon icon)
        {
            if (!InnerImageList.Images.ContainsKey(type.ToString()))
            {
                InnerImageList.Images.Add(type.ToString(), icon);
            }
            else
            {
                int index = InnerImageList.Images.IndexOfKey(type.ToString());
                InnerImageList.Images[index] = icon.ToBitmap();
            }
        }

        static ImageList InnerImageList
        {
            get
            {
                // The list is built on first use by any member, so every name already has an entry
                // before GetIndex or AddIcon looks it up.
                if (_InnerImageList == null)
                {
                    _InnerImageList = new ImageList();

                    string[] names = Enum.GetNames(typeof(TabMainIcons));
                    foreach (string name in names)
                    {
                        _InnerImageList.Images.Add(name, Resources.GetIcon((TabMainIcons)Enum.Parse(typeof(TabMainIcons), name)));
                    }
                }

                return _InnerImageList;
            }
        }

    }

}
