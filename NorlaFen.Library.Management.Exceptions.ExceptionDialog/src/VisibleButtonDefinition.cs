/*
 * Button definition that adds a Visible flag to the text and key handled by TextButtonDefinition.
 * The constructor's value is kept as the default. Through the ShouldSerialize naming pattern, the
 * designer writes Visible out only when it differs from that default. Setting Visible raises the
 * property-changed notification, and RefreshProperties.All makes a property grid re-read all
 * values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class VisibleButtonDefinition : TextButtonDefinition
    {
        #region Members
        private bool _Visible = true;
        /// <summary>
        /// Holds the constructor's visible argument as the default that ShouldSerializeVisible
        /// compares against.
        /// </summary>
        private bool _VisibleDef = true;
        #endregion

        #region Constructor
        public VisibleButtonDefinition(string text, Keys key, bool visible)
            : base(text, key)
        {
            _Visible = visible;
            _VisibleDef = visible;
        }
        #endregion

        #region Methods
        #region Protected
        /// <summary>
        /// Found by name by the component model: a designer persists Visible only when this returns
        /// true, i.e. when it differs from the constructor value.
        /// </summary>
        private bool ShouldSerializeVisible()
        {

            return !(_Visible == _VisibleDef);
        }

        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Lesen von Visible
        /// </summary>
        [Description("Setzt die Sichtbarkeit für eine Schaltfläche."), RefreshProperties(RefreshProperties.All)]
        public bool Visible
        {
            get { return _Visible; }
            set
            {
                _Visible = value;
                // Raised on every assignment, even when the value is unchanged.
                OnPropertyChanged(EventArgs.Empty);
            }
        }
        #endregion
    }
}
