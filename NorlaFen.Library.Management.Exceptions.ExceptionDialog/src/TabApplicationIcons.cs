/*
 * Icons for the application tab. Each member's ToString name serves as the image key in
 * TabApplicationImageList, so renaming a member loses icons added under the old name.
 */
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal enum TabApplicationIcons {
    TabApplicationGeneral,
    TabApplicationAssemblies,
    TabApplicationSavedFiles,
    TabPropertyGroup,
    TabPropertyItem,
    TabStackCode,
    Assembly,
    ExceptionFileError,
    ExceptionFile
  }
}
