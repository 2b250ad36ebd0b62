/*
 * Keeps an ordered, serializable list of AssemblyPoint entries in which FullName acts as a
 * case-insensitive key, compared after ToUpper. Add refuses an entry whose FullName is already
 * present, but the integer indexer setter can still place a duplicate. Contains, IndexOf, Remove
 * and the string indexer all rest on the same linear scan. Each of them is O(n), and IndexOf scans
 * twice because it calls Contains first.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  [Serializable]
  public class AssemblyPointCollection : ICollection, IEnumerable {
    private ArrayList _InnerObjectList = new ArrayList();
    public AssemblyPoint this[int index] {
      get {
        return (AssemblyPoint)_InnerObjectList[index];
      }
      set {
        _InnerObjectList[index] = value;
      }
    }
    /// <summary>
    /// An absent fullName makes IndexOf return -1, and ArrayList then throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public AssemblyPoint this[string fullName] {
      get {
        var index = IndexOf(fullName);
        return (AssemblyPoint)_InnerObjectList[index];
      }
      set {
        var index = IndexOf(fullName);
        _InnerObjectList[index] = value;
      }
    }
    /// <summary>
    /// Returns false and leaves the list unchanged when an entry with the same FullName in any case
    /// exists. For example, adding "mscorlib" after "MSCORLIB" returns false.
    /// </summary>
    public bool Add(AssemblyPoint assembly) {
      if (!Contains(assembly)) {
        _InnerObjectList.Add(assembly);
        return true;
      }
      return false;
    }
    /// <summary>
    /// Removes the first entry whose FullName matches, which need not be the very object passed in.
    /// </summary>
    public bool Remove(AssemblyPoint assembly) {
      if (Contains(assembly)) {
        var index = IndexOf(assembly);
        _InnerObjectList.RemoveAt(index);
        return true;
      }
      return false;
    }
    /// <summary>
    /// Empties the list by repeatedly removing position 0. Each Remove finds that element again by
    /// FullName, which is the first match because Add keeps names unique.
    /// </summary>
    public void Clear() {
      while (Count > 0) {
        Remove(this[0]);
      }
    }
    public bool Contains(AssemblyPoint assembly) {
      return Contains(assembly.FullName);
    }
    /// <summary>
    /// Upper-casing both sides gives a case-insensitive match. A null fullName, or an entry with a
    /// null FullName, throws NullReferenceException.
    /// </summary>
    public bool Contains(string fullName) {
      string _fullName = fullName.ToUpper();
      foreach (AssemblyPoint Assembly in this) {
        if (Assembly.FullName.ToUpper() == _fullName) {
          return true;
        }
      }
      return false;
    }
    public int IndexOf(AssemblyPoint assembly) {
      return IndexOf(assembly.FullName);
    }
    /// <summary>
    /// Returns the zero-based position of the first match, or -1 when absent. The Contains check up
    /// front means the loop normally returns from inside.
    /// </summary>
    public int IndexOf(string fullName) {
      if (Contains(fullName)) {
        var index = 0;
        var _fullName = fullName.ToUpper();
        foreach (AssemblyPoint Assembly in this) {
          if (Assembly.FullName.ToUpper() == _fullName) {
            return index;
          }
          index += 1;
        }
        return index;
      }
      return -1;
    }
    bool ICollection.IsSynchronized {
      get {
        return false;
      }
    }
    public int Count {
      get {
        return _InnerObjectList.Count;
      }
    }
    void ICollection.CopyTo(Array array, int index) {
      _InnerObjectList.CopyTo(array, index);
    }
    /// <summary>
    /// Returns the collection itself as the lock object. IsSynchronized reports false, so callers
    /// sharing it across threads must lock on it themselves.
    /// </summary>
    object ICollection.SyncRoot {
      get {
        return this;
      }
    }
    public IEnumerator GetEnumerator() {
      return _InnerObjectList.GetEnumerator();
    }
  }
}
