/*
 * Describes one exception as serializable text: message, type, method, source position, help link
 * and offsets, plus a list of stack lines. InnerException nests another ExceptionPoint, so an
 * exception chain maps to nested XML elements. Every value is a plain string, and the stack list
 * is created on demand.
 */
using System;
using System.Xml.Serialization;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    [Serializable()]
    public class ExceptionPoint
    {
        #region Members
        /// <summary>
        /// Created on first read of Stacks; there is no setter, so the list can only be filled
        /// through the getter.
        /// </summary>
        private StackPointCollection _Stacks;
        /// <summary>
        /// Null ends the chain; a non-null value nests another ExceptionPoint, so the serialized
        /// form is as deep as the inner-exception chain.
        /// </summary>
        private ExceptionPoint _InnerException;
        /// <summary>
        /// String fields start empty rather than null, so XmlSerializer writes each as an empty
        /// element instead of leaving it out.
        /// </summary>
        private string _Message = "";
        private string _Type = "";
        private string _Method = "";
        /// <summary>
        /// Line, column and the two offsets are kept as text, so no numeric format or range is
        /// checked here.
        /// </summary>
        private string _Line = "";
        private string _Column = "";
        private string _HelpLink = "";
        private string _Sourcefile = "";
        private string _Class = "";
        private string _IlOffset = "";
        private string _NativeOffset = "";
        #endregion

        #region Properties
        /// <summary>
        /// Lesen von Message
        /// </summary>
        [XmlElement("Message")]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        /// <summary>
        /// Lesen von Type
        /// </summary>
        [XmlElement("Type")]
        public string Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// Lesen von Method
        /// </summary>
        [XmlElement("Method")]
        public string Method
        {
            get { return _Method; }
            set { _Method = value; }
        }

        /// <summary>
        /// Lesen von Line
        /// </summary>
        [XmlElement("Line")]
        public string Line
        {
            get { return _Line; }
            set { _Line = value; }
        }

        /// <summary>
        /// Lesen von Column
        /// </summary>
        [XmlElement("Column")]
        public string Column
        {
            get { return _Column; }
            set { _Column = value; }
        }

        /// <summary>
        /// Lesen von Helplink
        /// </summary>
        [XmlElement("HelpLink")]
        public string HelpLink
        {
            get { return _HelpLink; }
            set { _HelpLink = value; }
        }

        /// <summary>
        /// Lesen von Sourcefile
        /// </summary>
        [XmlElement("Sourcefile")]
        public string Sourcefile
        {
            get { return _Sourcefile; }
            set { _Sourcefile = value; }
        }

        /// <summary>
        /// Lesen von Class
        /// </summary>
        [XmlElement("Class")]
        public string Class
        {
            get { return _Class; }
            set { _Class = value; }
        }

        /// <summary>
        /// Lesen von IlOffset
        /// </summary>
        [XmlElement("IlOffset")]
        public string IlOffset
        {
            get { return _IlOffset; }
            set { _IlOffset = value; }
        }

        /// <summary>
        /// Lesen von NativeOffset
        /// </summary>
        [XmlElement("NativeOffset")]
        public string NativeOffset
        {
            get { return _NativeOffset; }
            set { _NativeOffset = value; }
        }

        /// <summary>
        /// Lesen von Stacks
        /// </summary>
        [XmlArray("Stacks"), XmlArrayItem("Stack", typeof(StackPoint))]
        public StackPointCollection Stacks
        {
            // Lazily creates the list, so callers and XmlSerializer (which fills read-only
            // collection properties by adding to the returned instance) never get null.
            get
            {
                if (_Stacks == null)
                {
                    _Stacks = new StackPointCollection();
                }

                return _Stacks;
            }
        }

        /// <summary>
        /// Lesen von InnerException
        /// </summary>
        [XmlElement("InnerException")]
        public ExceptionPoint InnerException
        {
            get { return _InnerException; }
            set { _InnerException = value; }
        }
        #endregion


    }

}
