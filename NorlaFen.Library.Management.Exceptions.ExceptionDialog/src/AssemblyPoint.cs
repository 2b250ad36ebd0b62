/*
 * A serializable record of four strings, a cache flag and a nested AttributesPoint, each written
 * as an XML element of the same name. Every string starts empty and Attributes starts as a fresh
 * object, so a new instance serializes without null members. Instances order by Name through
 * CompareTo, while AssemblyPointCollection matches entries on FullName instead.
 */
using System;
using System.Xml.Serialization;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  [Serializable]
  public class AssemblyPoint : IComparable {
    private string _Name = "";
    [XmlElement("Name")]
    public string Name {
      get {
        return _Name;
      }
      set {
        _Name = value;
      }
    }
    private string _FullName = "";
    [XmlElement("FullName")]
    public string FullName {
      get {
        return _FullName;
      }
      set {
        _FullName = value;
      }
    }
    private string _Location = "";
    [XmlElement("Location")]
    public string Location {
      get {
        return _Location;
      }
      set {
        _Location = value;
      }
    }
    private string _Codebase = "";
    [XmlElement("Codebase")]
    public string Codebase {
      get {
        return _Codebase;
      }
      set {
        _Codebase = value;
      }
    }
    private string _Imageversion = "";
    [XmlElement("Imageversion")]
    public string Imageversion {
      get {
        return _Imageversion;
      }
      set {
        _Imageversion = value;
      }
    }
    private bool _LoadFromcache;
    [XmlElement("LoadFromcache")]
    public bool LoadFromcache {
      get {
        return _LoadFromcache;
      }
      set {
        _LoadFromcache = value;
      }
    }
    /// <summary>
    /// Starts as an empty AttributesPoint, so reads such as Attributes.Hidden do not meet null
    /// unless a caller assigns null.
    /// </summary>
    private AttributesPoint _Attributes = new AttributesPoint();
    [XmlElement("Attributes")]
    public AttributesPoint Attributes {
      get {
        return _Attributes;
      }
      set {
        _Attributes = value;
      }
    }
    /// <summary>
    /// Uses culture-sensitive string.CompareTo on Name, so two entries with equal Name compare as 0
    /// even when FullName differs. A null Name throws NullReferenceException, and a null obj
    /// reaches the else branch, where obj.ToString() throws before the ArgumentException is built.
    /// </summary>
    public int CompareTo(object obj) {
      if (obj is AssemblyPoint) {
        var objAssemblyPoint = (AssemblyPoint)obj;
        return Name.CompareTo(objAssemblyPoint.Name);
      } else {
        throw new ArgumentException("Das Objekt " + obj.ToString() + " ist nicht vom Typ " + typeof(AssemblyPoint).Name + " und kann nicht sortiert werden.");
      }
    }
  }
}
