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
        File4Communication
    };
}
