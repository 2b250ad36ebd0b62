/*
 * Extends ButtonDefinition with two captions and two icons, one pair for each of the dialog's two
 * modes, named Right and Left. Each value comes from the constructor and is also kept in a Def
 * field as its default. Setters fall back to that default on blank text or a null icon, then raise
 * PropertyChanged. The ShouldSerialize methods let the designer persist only values that differ
 * from their defaults, and ToString joins left text, right text and key with semicolons.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class DirectionButtonDefinition : ButtonDefinition {
    /// <summary>
    /// Each value field is paired with a Def field holding the constructor argument; no code here
    /// changes the Def fields after construction.
    /// </summary>
    private System.Drawing.Icon _RightIcon;
    private System.Drawing.Icon _RightIconDef;
    private System.Drawing.Icon _LeftIcon;
    private System.Drawing.Icon _LeftIconDef;
    private string _RightText = "";
    private string _RightTextDef = "";
    private string _LeftText = "";
    private string _LeftTextDef = "";
    public DirectionButtonDefinition(string rightText, string leftText, System.Drawing.Icon rightIcon, System.Drawing.Icon leftIcon, Keys key) : base(key) {
      _RightText = rightText;
      _RightTextDef = rightText;
      _LeftText = leftText;
      _LeftTextDef = leftText;
      _RightIcon = rightIcon;
      _RightIconDef = rightIcon;
      _LeftIcon = leftIcon;
      _LeftIconDef = leftIcon;
    }
    [RefreshProperties(RefreshProperties.All)]
    [Description("Setzt die Beschriftung für eine Schaltfläche, wenn der Dialog im nicht erweiterten Modus ist.")]
    public string RightText {
      get {
        return _RightText;
      }
      set {
        // An empty or whitespace-only value restores the default: setting "  " when the default is
        // "Details" leaves "Details". A null value throws NullReferenceException at Trim.
        _RightText = value;
        if (_RightText.Trim().Length == 0) {
          _RightText = _RightTextDef;
        }
        OnPropertyChanged(EventArgs.Empty);
      }
    }
    /// <summary>
    /// Uses string value equality, so text equal to the default is not serialized.
    /// </summary>
    private bool ShouldSerializeRightText() {
      return _RightText != _RightTextDef;
    }
    [RefreshProperties(RefreshProperties.All)]
    [Description("Setzt die Beschriftung für eine Schaltfläche, wenn der Dialog im erweiterten Modus ist.")]
    public string LeftText {
      get {
        return _LeftText;
      }
      set {
        _LeftText = value;
        if (_LeftText.Trim().Length == 0) {
          _LeftText = _LeftTextDef;
        }
        OnPropertyChanged(EventArgs.Empty);
      }
    }
    private bool ShouldSerializeLeftText() {
      return _LeftText != _LeftTextDef;
    }
    [RefreshProperties(RefreshProperties.All)]
    [Description("Setzt die Grafik für eine Schaltfläche, wenn der Dialog im nicht erweiterten Modus ist.")]
    public System.Drawing.Icon RightIcon {
      get {
        return _RightIcon;
      }
      set {
        _RightIcon = value;
        // Null restores the default icon, so the property is null only when the default itself was
        // null.
        if (_RightIcon == null) {
          _RightIcon = _RightIconDef;
        }
        OnPropertyChanged(EventArgs.Empty);
      }
    }
    private bool ShouldSerializeRightIcon() {
      // Compares references, so an icon with the same content but a different object counts as
      // changed.
      return _RightIcon != _RightIconDef;
    }
    [RefreshProperties(RefreshProperties.All)]
    [Description("Setzt die Grafik für eine Schaltfläche, wenn der Dialog im erweiterten Modus ist.")]
    public System.Drawing.Icon LeftIcon {
      get {
        return _LeftIcon;
      }
      set {
        _LeftIcon = value;
        if (_LeftIcon == null) {
          _LeftIcon = _LeftIconDef;
        }
        OnPropertyChanged(EventArgs.Empty);
      }
    }
    private bool ShouldSerializeLeftIcon() {
      return _LeftIcon != _LeftIconDef;
    }

    /// <summary>
    /// Example: LeftText "Less", RightText "More" and key F2 give "Less;More;F2".
    /// </summary>
    public override string ToString() {
      return LeftText + ";" + RightText + ";" + base.ToString();
    }
  }
}
