/*
 * Wraps an ArrayList of StackPoint entries and looks them up by Text, compared case-insensitively
 * through ToUpper. Contains, IndexOf, Remove and the string indexer act on the first matching
 * entry. Each lookup is a linear scan, and IndexOf scans twice because it calls Contains first.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  /// <summary>
  /// Serializable list of stack entries in the order of the trace; equal texts (a recursion) all stay.
  /// </summary>
  [Serializable]
  public class StackPointCollection : ICollection, IEnumerable {
    private ArrayList _InnerObjectList = new ArrayList();
    public StackPoint this[int index] {
      get {
        return (StackPoint)_InnerObjectList[index];
      }
      set {
        _InnerObjectList[index] = value;
      }
    }
    /// <summary>
    /// Reads or replaces the first entry with matching text. An absent text gives index -1, and
    /// ArrayList throws ArgumentOutOfRangeException.
    /// </summary>
    public StackPoint this[string text] {
      get {
        var index = IndexOf(text);
        return (StackPoint)_InnerObjectList[index];
      }
      set {
        var index = IndexOf(text);
        _InnerObjectList[index] = value;
      }
    }
    public bool Add(StackPoint stack) {
      _InnerObjectList.Add(stack);
      return true;
    }
    /// <summary>
    /// With repeated texts this deletes the earliest match. Removing the second of two "at Foo()"
    /// entries therefore removes the first one, and the order of the rest is kept.
    /// </summary>
    public bool Remove(StackPoint stack) {
      if (Contains(stack)) {
        var index = IndexOf(stack);
        _InnerObjectList.RemoveAt(index);
        return true;
      }
      return false;
    }
    /// <summary>
    /// Removing this[0] always deletes index 0, because this[0] is itself the first entry carrying
    /// its own text.
    /// </summary>
    public void Clear() {
      while (Count > 0) {
        Remove(this[0]);
      }
    }
    public bool Contains(StackPoint Stack) {
      return Contains(Stack.Text);
    }
    /// <summary>
    /// A null text, or an entry with a null Text, throws NullReferenceException.
    /// </summary>
    public bool Contains(string text) {
      string _text = text.ToUpper();
      foreach (StackPoint Stack in this) {
        if (Stack.Text.ToUpper() == _text) {
          return true;
        }
      }
      return false;
    }
    public int IndexOf(StackPoint stack) {
      return IndexOf(stack.Text);
    }
    public int IndexOf(string text) {
      if (Contains(text)) {
        var index = 0;
        var _text = text.ToUpper();
        foreach (StackPoint Stack in this) {
          if (Stack.Text.ToUpper() == _text) {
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
