/*
 * A serializable set of five independent boolean flags, each written as its own XML element and
 * false by default. AssemblyPoint holds one instance in its Attributes property. Nothing here ties
 * the flags to each other or checks combinations.
 */
using System;
using System.Xml.Serialization;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  [Serializable]
  public class AttributesPoint {
    private bool _Hidden;
    [XmlElement("Hidden")]
    public bool Hidden {
      get {
        return _Hidden;
      }
      set {
        _Hidden = value;
      }
    }
    private bool _ReadOnly;
    [XmlElement("ReadOnly")]
    public bool ReadOnly {
      get {
        return _ReadOnly;
      }
      set {
        _ReadOnly = value;
      }
    }
    private bool _Archive;
    [XmlElement("Archive")]
    public bool Archive {
      get {
        return _Archive;
      }
      set {
        _Archive = value;
      }
    }
    private bool _Compress;
    [XmlElement("Compress")]
    public bool Compress {
      get {
        return _Compress;
      }
      set {
        _Compress = value;
      }
    }
    private bool _Encrypted;
    [XmlElement("Encrypted")]
    public bool Encrypted {
      get {
        return _Encrypted;
      }
      set {
        _Encrypted = value;
      }
    }
  }
}
