/*
 * Icons for saved entries; each member's name is the image key in TabSavedImageList.
 */
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal enum TabSavedIcons {
    TabSavedFile,
    TabSavedErrorFile
  }
}
