/*
 * Icons for the assemblies tab. Each member's name is the image key in TabAssembliesImageList.
 */
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  internal enum TabAssembliesIcons {
    TabAssembliesProperty,
    TabAssembliesAssembly
  }
}
