/*
 * Root object that XmlSerializer writes as an ExceptionDialog element, holding one General element
 * and an Assemblies array whose items are written as Assembly elements.
 */
using System;
using System.Xml.Serialization;

namespace NorlaFen.Library.Management.Exceptions.ExceptionDialog
{
    [Serializable(), XmlRoot(ElementName = "ExceptionDialog")]
    public class ExceptionPackage
    {
        #region Members
        /// <summary>
        /// Both fields start as empty objects, so a newly constructed package has non-null parts
        /// until a setter assigns something else.
        /// </summary>
        private GeneralPoint _General = new GeneralPoint();
        private AssemblyPointCollection _Assemblies = new AssemblyPointCollection();
        #endregion

        #region Properties
        /// <summary>
        /// Lesen von General
        /// </summary>
        [XmlElement("General")]
        public GeneralPoint General
        {
            get { return _General; }
            set { _General = value; }
        }

        /// <summary>
        /// Lesen von Assemblies
        /// </summary>
        [XmlArray("Assemblies"), XmlArrayItem("Assembly", typeof(AssemblyPoint))]
        public AssemblyPointCollection Assemblies
        {
            get { return _Assemblies; }
            set { _Assemblies = value; }
        }
        #endregion
    }
}
