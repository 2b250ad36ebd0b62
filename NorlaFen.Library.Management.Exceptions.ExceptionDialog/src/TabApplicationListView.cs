using System.Windows.Forms;
using System.Drawing.Design;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    /// <summary>
    /// ListView that shows one application property per row, with the description in the first
    /// column and the value in a subitem.
    /// </summary>
    internal class TabApplicationListView : ListView
    {
        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public TabApplicationListView()
        {
            this.SmallImageList = TabApplicationImageList.GetImageList();
        }

        /// <summary>
        /// Fügt einen Eintrag mit Beschreibung und Wert hinzu.
        /// </summary>
        /// <param name="description">Im Tabellenkopf stehende Beschreung</param>
        /// <param name="value">Im "Value"-Feld stehende Wert</param>
        public void AddItem(string description, string value)
        {
            ListViewItem item = new ListViewItem();
            // Every row gets the same property icon; GetIndex may return -1, leaving the row
            // without an image.
            item.ImageIndex = TabApplicationImageList.GetIndex(TabApplicationIcons.TabApplicationProperty);
            // The colon is appended here, so callers pass the bare description.
            item.Text = description + ":";
            item.SubItems.Add(value);

            this.Items.Add(item);
        }
    }
}
