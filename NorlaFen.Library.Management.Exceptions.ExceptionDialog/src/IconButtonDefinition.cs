/*
 * Adds an icon to TextButtonDefinition and keeps the constructor value as its default. Assigning
 * null restores that default and raises PropertyChanged. The designer serializes Icon only while
 * it is a different object from the default.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class IconButtonDefinition : TextButtonDefinition {
    private System.Drawing.Icon _Icon;
    private System.Drawing.Icon _IconDef;
    public IconButtonDefinition(string text, Keys key, System.Drawing.Icon icon) : base(text, key) {
      _Icon = icon;
      _IconDef = icon;
    }
    [RefreshProperties(RefreshProperties.All)]
    [Description("Setzt die Grafik für eine Schaltfläche.")]
    public System.Drawing.Icon Icon {
      get {
        return _Icon;
      }
      set {
        _Icon = value;
        if (_Icon == null) {
          _Icon = _IconDef;
        }
        OnPropertyChanged(EventArgs.Empty);
      }
    }
    private bool ShouldSerializeIcon() {
      return _Icon != _IconDef;
    }
  }
}
