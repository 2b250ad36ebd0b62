/*
 * Wraps one stack line as text for XML serialization; Text starts as an empty string, so a new
 * item serializes as an empty Text element.
 */
using System;
using System.Xml.Serialization;
namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{

    [Serializable()]
    public class StackPoint
    {

        #region Properties
        /// <summary>
        /// Lesen von Text
        /// </summary>
        [XmlElement("Text")]
        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }
        #endregion
        #region Members
        private string _Text = "";
        #endregion
    }

}
