/*
 * Declares the main-tab and application-tab icon keys and PackageState, in which Stored aliases
 * Loaded with value 0 and Live is 1.
 */
using System.Windows.Forms;
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    public enum TabMainIcons
    {
        TabMainGeneral,
        TabMainApplication,
        TabMainAssemblies,
        TabMainSaved
    }

    public enum TabApplicationIcons
    {
        TabApplicationProperty
    }
    public enum PackageState
    {
        Loaded,
        Stored = Loaded,
        Live
    }
}
