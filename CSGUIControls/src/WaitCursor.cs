using System;
using System.Windows.Forms;

namespace CSGUIControls
{
    /// <summary>
    /// Shows the wait cursor until disposed; meant for a using block around a long call on the UI
    /// thread. Dispose puts back the cursor that was shown before.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor previousCursor;

        public WaitCursor()
        {
            previousCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = previousCursor;
        }
    }
}
