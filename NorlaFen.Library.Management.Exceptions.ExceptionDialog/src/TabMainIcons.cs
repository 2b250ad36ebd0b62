/*
 * Icons for the main tabs; each member's name is the image key in TabMainImageList.
 */
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal enum TabMainIcons {
    TabGeneral,
    TabAssemblies,
    TabSaved
  }
}
