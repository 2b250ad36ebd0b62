/*
 * Supplies a designer that locks the dialog control in place. It also hides from the property grid
 * every property lacking the ExceptionDialogPropertyBrowsable marker. PreFilterProperties calls
 * ClearUnvisibleProperties, which removes the names produced by GetClearedProperties. That method
 * compares the first dictionary it sees against GetVisibledProperties, which reflects once over
 * the public properties of the designed control. Both lists are cached per designer instance, so
 * later calls reuse them even if the dictionary differs.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog {
  /// <summary>
  /// Marker attribute: a property that carries it stays visible in the designer.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  internal class ExceptionDialogPropertyBrowsableAttribute : Attribute {
  }
  internal sealed class ExceptionDialogDesigner : DocumentDesigner {
    public override SelectionRules SelectionRules {
      get {
        // Locked means the control cannot be moved or resized on the design surface.
        return SelectionRules.Locked;
      }
    }
    protected override void PreFilterProperties(IDictionary properties) {
      base.PreFilterProperties(properties);
      ClearUnvisibleProperties(properties);
    }
    private string[] _ClearedProperties;
    private ArrayList _VisibledProperties;
    private void ClearUnvisibleProperties(IDictionary properties) {
      foreach (string propertiesEntry in GetClearedProperties(properties)) {
        properties.Remove(propertiesEntry);
      }
    }
    /// <summary>
    /// For example, if the dictionary holds Text, Size and Key and only Key carries the marker, the
    /// cached result is Text and Size.
    /// </summary>
    private string[] GetClearedProperties(IDictionary properties) {
      if (_ClearedProperties == null) {
        var list = new ArrayList();
        foreach (string propertiesEntry in properties.Keys) {
          if (!GetVisibledProperties().Contains(propertiesEntry)) {
            list.Add(propertiesEntry);
          }
        }
        _ClearedProperties = (string[])list.ToArray(typeof(string));
      }
      return _ClearedProperties;
    }
    private ArrayList GetVisibledProperties() {
      if (_VisibledProperties == null) {
        _VisibledProperties = new ArrayList();
        foreach (PropertyInfo propertyInfo in Control.GetType().GetProperties()) {
          // With inherit set to false, only attributes declared directly on the property member
          // count.
          object[] Attributes = propertyInfo.GetCustomAttributes(typeof(ExceptionDialogPropertyBrowsableAttribute), false);
          if (Attributes.Length > 0) {
            _VisibledProperties.Add(propertyInfo.Name);
          }
        }
      }
      return _VisibledProperties;
    }
  }
}
