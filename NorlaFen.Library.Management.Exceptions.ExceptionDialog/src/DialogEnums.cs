/*
 * Declares named option sets for the exception dialog: button and export-menu icon keys (internal
 * to the assembly), system sounds, title icons and where saved data is kept.
 */
using System.Windows.Forms;
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    internal enum ButtonIcons
    {
        ButtonDown,
        ButtonLeft,
        ButtonRight
    }

    internal enum MenuExportIcons
    {
        MenuExportClipboard,
        MenuExportEditor,
        MenuExportPackageSave,
        MenuExportPackageLoad,
        MenuExportPackageDelete,
        MenuExportPackageView
    }
    public enum Sounds
    {
        None,
        Asterisk,
        Beep,
        Exclamation,
        Hand,
        Question
    }
    public enum SavedTabTypeCommonPath
    {
        SystemCommonAndSuffix,
        /// <summary>
        /// Alias of SystemCommonAndSuffix with the same underlying value 0, so both names compare
        /// equal and UserDefinied follows as 1.
        /// </summary>
        COMMONAPPLICATIONDATA = SystemCommonAndSuffix,
        UserDefinied
    }
    public enum TitleIcons
    {
        TitleBig,
        TitleSmall,
        TitleBigPackage,
        TitleSmallPackage
    }



}
