/*
 * Describes one package file with a date, a message, a filename and a validity flag, all fixed by
 * the constructor. TabSavedListView keeps these as row tags, uses Valid to choose normal or error
 * display, and uses Filename to find rows to remove.
 */
using System;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  public class PackageFileArgs {
    private string _Filename;
    private string _Message;
    private DateTime _Date;
    private bool _Valid;
    public PackageFileArgs(DateTime date, string message, string filename, bool valid) {
      _Filename = filename;
      _Message = message;
      _Date = date;
      _Valid = valid;
    }
    public string Filename {
      get {
        return _Filename;
      }
    }
    public string Message {
      get {
        return _Message;
      }
    }
    public DateTime Date {
      get {
        return _Date;
      }
    }
    public bool Valid {
      get {
        return _Valid;
      }
    }
  }
}
