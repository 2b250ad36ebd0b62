/*
 * Event data pairing a FindStatus outcome with an array of PackageFileArgs. Both are fixed in the
 * constructor and exposed read-only, though holders can still change the array's elements.
 */
using System;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  public class FindEventArgs : EventArgs {
    private FindStatus _FindStatus;
    private PackageFileArgs[] _Packages;
    public FindEventArgs(FindStatus findStatus, PackageFileArgs[] packages) {
      _FindStatus = findStatus;
      _Packages = packages;
    }
    public FindStatus FindStatus {
      get {
        return _FindStatus;
      }
    }
    public PackageFileArgs[] Packages {
      get {
        return _Packages;
      }
    }
  }
}
