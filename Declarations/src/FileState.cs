namespace Declarations
{
    /// <summary>
    /// Members take the implicit values 0, 1 and 2, so inserting one shifts the numbers of the
    /// rest.
    /// </summary>
    public enum FileState
    {
        FileNew,
        FileOpened,
        File4Communication,
        // The names the dialogs use: a page not yet read, read from or sent to the device, loaded
        // from a file, and a tab page without a configuration control.
        UNMODIFIED,
        ONLINE,
        OFFLINE,
        OK,
        FILE_NEW = FileNew
    };
}
