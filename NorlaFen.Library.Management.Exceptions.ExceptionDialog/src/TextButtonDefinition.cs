/*
 * Adds a caption to ButtonDefinition and keeps the constructor text as its default. Blank
 * assignments restore that default, and each assignment raises PropertyChanged. The designer
 * persists Text only while it differs from the default, and ToString puts the caption before the
 * key, e.g. "OK;Enter".
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class TextButtonDefinition : ButtonDefinition {
    private string _Text = "";
    private string _TextDef = "";
    public TextButtonDefinition(string text, Keys key) : base(key) {
      _Text = text;
      _TextDef = text;
    }
    [RefreshProperties(RefreshProperties.All)]
    [Description("Setzt die Beschriftung für eine Schaltfläche.")]
    public string Text {
      get {
        return _Text;
      }
      set {
        _Text = value;
        // An empty or whitespace-only value restores the default; a null value throws
        // NullReferenceException at Trim.
        if (_Text.Trim().Length == 0) {
          _Text = _TextDef;
        }
        OnPropertyChanged(EventArgs.Empty);
      }
    }
    private bool ShouldSerializeText() {
      return _Text != _TextDef;
    }

    public override string ToString() {
      return Text + ";" + base.ToString();
    }
  }
}
