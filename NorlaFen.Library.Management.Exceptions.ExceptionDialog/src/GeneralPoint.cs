/*
 * A serializable record of general context values, each a string written to an XML element of the
 * same name, plus one nested ExceptionPoint. All strings start empty, so XmlSerializer writes them
 * as empty elements rather than leaving them out. Exception starts null and is then left out of
 * the output. The class does no validation or formatting; whatever fills it decides each field's
 * content.
 */
using System;
using System.Xml.Serialization;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  [Serializable]
  public class GeneralPoint {
    /// <summary>
    /// No uniqueness or format is enforced on Key here.
    /// </summary>
    private string _Key = "";
    [XmlElement("Key")]
    public string Key {
      get {
        return _Key;
      }
      set {
        _Key = value;
      }
    }
    private string _Title = "";
    [XmlElement("Title")]
    public string Title {
      get {
        return _Title;
      }
      set {
        _Title = value;
      }
    }
    private string _Version = "";
    [XmlElement("Version")]
    public string Version {
      get {
        return _Version;
      }
      set {
        _Version = value;
      }
    }
    private string _StartupPath = "";
    [XmlElement("StartupPath")]
    public string StartupPath {
      get {
        return _StartupPath;
      }
      set {
        _StartupPath = value;
      }
    }
    private string _Operatingsystem = "";
    [XmlElement("Operatingsystem")]
    public string Operatingsystem {
      get {
        return _Operatingsystem;
      }
      set {
        _Operatingsystem = value;
      }
    }
    private string _NetVersion = "";
    [XmlElement("NetVersion")]
    public string NetVersion {
      get {
        return _NetVersion;
      }
      set {
        _NetVersion = value;
      }
    }
    private string _Machine = "";
    [XmlElement("Machine")]
    public string Machine {
      get {
        return _Machine;
      }
      set {
        _Machine = value;
      }
    }
    private string _User = "";
    [XmlElement("User")]
    public string User {
      get {
        return _User;
      }
      set {
        _User = value;
      }
    }
    private string _Assembly = "";
    [XmlElement("Assembly")]
    public string Assembly {
      get {
        return _Assembly;
      }
      set {
        _Assembly = value;
      }
    }
    private string _AppDomain = "";
    [XmlElement("AppDomain")]
    public string AppDomain {
      get {
        return _AppDomain;
      }
      set {
        _AppDomain = value;
      }
    }
    private string _ThreadName = "";
    [XmlElement("ThreadName")]
    public string ThreadName {
      get {
        return _ThreadName;
      }
      set {
        _ThreadName = value;
      }
    }
    /// <summary>
    /// Kept as text like the other fields, so a numeric thread id must be converted before
    /// assignment.
    /// </summary>
    private string _ThreadId = "";
    [XmlElement("ThreadId")]
    public string ThreadId {
      get {
        return _ThreadId;
      }
      set {
        _ThreadId = value;
      }
    }
    private string _ThreadUser = "";
    [XmlElement("ThreadUser")]
    public string ThreadUser {
      get {
        return _ThreadUser;
      }
      set {
        _ThreadUser = value;
      }
    }
    /// <summary>
    /// The only member without an initializer, so readers must handle null.
    /// </summary>
    private ExceptionPoint _Exception;
    [XmlElement("Exception")]
    public ExceptionPoint Exception {
      get {
        return _Exception;
      }
      set {
        _Exception = value;
      }
    }
  }
}
