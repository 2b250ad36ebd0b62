/*
 * Base definition for a keyboard-bound button that can be edited in a property grid. It holds a
 * Keys value, keeps the constructor value as default, and raises the internal PropertyChanged
 * event on each assignment. The ExpandableObjectConverter lets the grid expand it, and
 * ShouldSerializeKey keeps the designer from persisting Key while it equals the default.
 * Subclasses reuse OnPropertyChanged and the same default-tracking pattern.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public class ButtonDefinition {
    private EventHandler PropertyChangedEvent;
    /// <summary>
    /// The Synchronized accessors lock the instance, so concurrent subscribe and unsubscribe calls
    /// cannot lose handlers while the delegates are combined.
    /// </summary>
    internal event EventHandler PropertyChanged {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        PropertyChangedEvent = (EventHandler)System.Delegate.Combine(PropertyChangedEvent, value);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        PropertyChangedEvent = (EventHandler)System.Delegate.Remove(PropertyChangedEvent, value);
      }
    }
    public ButtonDefinition(Keys key) {
      _Key = key;
      _KeyDef = key;
    }
    private Keys _Key;
    private Keys _KeyDef;
    [RefreshProperties(RefreshProperties.All)]
    [Description("Setzt die Tastenüberwachung für eine Schaltfläche.")]
    public Keys Key {
      get {
        return _Key;
      }
      set {
        _Key = value;
        // Fires even when the new key equals the old one.
        OnPropertyChanged(EventArgs.Empty);
      }
    }

    /// <summary>
    /// The designer finds this method by naming convention. Returning false keeps Key out of the
    /// generated code.
    /// </summary>
    private bool ShouldSerializeKey() {
      return _Key != _KeyDef;
    }

    public override string ToString() {
      return Key.ToString();
    }

    protected virtual void OnPropertyChanged(EventArgs e) {
      if (PropertyChangedEvent != null) {
        PropertyChangedEvent(this, e);
      }
    }
  }
}
