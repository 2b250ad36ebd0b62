/*
 * ListView that turns on double buffering in its constructor to reduce flicker while it redraws.
 */
using System.Windows.Forms;

namespace CSGUIControls
{
    public class CSListView : ListView
    {
        public CSListView()
        {
            this.DoubleBuffered = true;
        }
    }
}
