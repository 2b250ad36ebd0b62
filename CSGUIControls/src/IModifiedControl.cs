/*
 * Modification-tracking contract: a readable and writable ControlModified flag plus a
 * ControlChanged event.
 */
using System;

namespace CSGUIControls
{
    public interface IModifiedControl
    {
        event EventHandler ControlChanged;

        bool ControlModified
        {
            get;
            set;
        }
    }
}
