/*
 * Keys shared by TabGeneralPropertyImageList and TabGeneralStackImageList; each member's name is
 * the image key.
 */
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal enum TabGeneralIcons {
    TabGeneralException,
    TabGeneralProperty,
    TabGeneralStackCode
  }
}
