using System;
using System.Reflection;
using System.Drawing;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    /// <summary>
    ///    Liefert Icon- und Grafikressourcen für <see cref="ExceptionDialog"/>.
    /// </summary>
    internal class Resources
    {
        static Icon _ErrorIcon;

        /// <summary>
        /// Liefert eine Icon-Ressource.
        /// </summary>
        /// <param name="icon">Das wunschgemässe Icon.</param>
        /// <returns>Das Icon.</returns>
        public static Icon GetIcon(ButtonIcons icon)
        {
            return GetIconValue(icon);
        }

        /// <summary>
        /// Liefert eine Icon-Ressource.
        /// </summary>
        /// <param name="icon">Das wunschgemässe Icon.</param>
        /// <returns>Das Icon.</returns>
        public static Icon GetIcon(TabSavedIcons icon)
        {
            return GetIconValue(icon);
        }

        /// <summary>
        /// Liefert eine Icon-Ressource.
        /// </summary>
        /// <param name="icon">Das wunschgemässe Icon.</param>
        /// <returns>Das Icon.</returns>
        public static Icon GetIcon(TabMainIcons icon)
        {
            return GetIconValue(icon);
        }

        /// <summary>
        /// Liefert eine Icon-Ressource.
        /// </summary>
        /// <param name="icon">Das wunschgemässe Icon.</param>
        /// <returns>Das Icon.</returns>
        public static Icon GetIcon(MenuExportIcons icon)
        {
            return GetIconValue(icon);
        }

        /// <summary>
        /// Liefert eine Icon-Ressource.
        /// </summary>
        /// <param name="icon">Das wunschgemässe Icon.</param>
        /// <returns>Das Icon.</returns>
        public static Icon GetIcon(TabGeneralIcons icon)
        {
            return GetIconValue(icon);
        }

        /// <summary>
        /// Liefert eine Icon-Ressource.
        /// </summary>
        /// <param name="icon">Das wunschgemässe Icon.</param>
        /// <returns>Das Icon.</returns>
        public static Icon GetIcon(TitleIcons icon)
        {
            return GetIconValue(icon);
        }

        /// <summary>
        /// Liefert eine Icon-Ressource.
        /// </summary>
        /// <param name="icon">Das wunschgemässe Icon.</param>
        /// <returns>Das Icon.</returns>
        public static Icon GetIcon(TabApplicationIcons icon)
        {
            return GetIconValue(icon);
        }

        /// <summary>
        /// Liefert eine Icon-Ressource.
        /// </summary>
        /// <param name="icon">Das wunschgemässe Icon.</param>
        /// <returns>Das Icon.</returns>
        public static Icon GetIcon(TabAssembliesIcons icon)
        {
            return GetIconValue(icon);
        }

        /// <summary>
        /// Liefert eine Icon-Ressource.
        /// </summary>
        /// <param name="enumValue">Status-Art des Icons.</param>
        /// <returns>Das Icon.</returns>
        private static Icon GetIconValue(Enum enumValue)
        {
            // Resources are read from the assembly and namespace of ExceptionDialog, so the icon
            // file must be embedded as "<namespace>.<enum name>.ico".
            Assembly ass = Assembly.GetAssembly(typeof(ExceptionDialog));

            string ns = typeof(ExceptionDialog).Namespace + ".";

            Icon icon = null;
            // A missing resource makes the stream null and the Icon constructor throws; any
            // exception here falls back to the red cross icon.
            try
            {
                icon = new Icon(ass.GetManifestResourceStream(ns + enumValue.ToString() + ".ico"));
            }
            catch
            {
                // All failures share this one cached instance, so callers must not dispose a
                // returned icon.
                icon = ErrorIcon;
            }

            return icon;
        }

        /// <summary>
        /// Icon im Fehlerfalle.
        /// </summary>
        private static Icon ErrorIcon
        {
            get
            {
                // Built once and then reused for every missing resource.
                if (_ErrorIcon != null)
                {
                    return _ErrorIcon;
                }

                // A 16x16 transparent canvas matching small list view icons.
                Bitmap image = new Bitmap(16, 16);
                Graphics g = Graphics.FromImage(image);
                g.Clear(Color.Transparent);
                Pen p = new Pen(Color.Red);

                //----- Crossover-lines --------------------------
                //-- left to right
                g.DrawLine(p,  3, 2, 15, 14);
                // Three parallel one-pixel lines per diagonal make each stroke of the cross about
                // three pixels wide.
                g.DrawLine(p,  2, 3, 14, 15);
                g.DrawLine(p,  3, 3, 15, 15);

                //-- right to left
                g.DrawLine(p, 14, 2,  2, 14);
                g.DrawLine(p, 15, 3,  3, 15);
                g.DrawLine(p, 15, 2,  2, 15);
                //----- Crossover-lines --------------------------

                Bitmap bmp = new Bitmap(image);
                // The HICON handle comes from a copy of the drawing, and Icon.FromHandle does not
                // take ownership of it, so disposing the bitmaps below leaves the icon usable.
                _ErrorIcon = Icon.FromHandle(bmp.GetHicon());

                g.Dispose();
                g = null;
                bmp.Dispose();
                bmp = null;
                image.Dispose();
                image = null;

                return _ErrorIcon;
            }
        }
    }
}
