/*
 * Declares the FindEventHandler delegate signature and the FindStatus states, in which Off aliases
 * Unloaded.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    #region Delegates
    public delegate void FindEventHandler(object sender, FindEventArgs e);

    public enum FindStatus
    {
        Unloaded,
        Off = Unloaded,
        Loading,
        Loaded,
        Canceled
    }

    #endregion
}
