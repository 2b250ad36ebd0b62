/*
 * Gives every parameter descriptor an id, a display name, read-only and expert-protection flags
 * and an optional unit, and provides a comparer that orders descriptors by name. Each subclass
 * states the value type it describes through ValueType. For XML, Id is written as an attribute,
 * and the nullable Unit is skipped in favour of UnitStr, which converts the unit to and from text
 * through UnitUtil. The parameterless constructor leaves id and name empty and isReadOnly true.
 */
using Declarations;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ParameterDescriptors
{
    public abstract class AbstractParameterDescriptor
    {
        /// <summary>
        /// Compares Name with string.CompareTo; ParameterDescriptorConfig uses it to sort its
        /// serialized list. A null Name on lhs throws NullReferenceException, while a null Name on
        /// rhs sorts it first.
        /// </summary>
        public class ParameterNameComparer : IComparer<AbstractParameterDescriptor>
        {

            #region IComparer<AbstractParameterDescriptor> Members

            public int Compare(AbstractParameterDescriptor lhs, AbstractParameterDescriptor rhs)
            {
                return lhs.Name.CompareTo(rhs.Name);
            }

            #endregion
        }

        private bool isExpertProtectable;

        /// <summary>
        /// Marked XmlIgnore because it is computed; subclasses return the type itself, e.g.
        /// typeof(decimal) for numeric descriptors.
        /// </summary>
        [XmlIgnore]
        public abstract Type ValueType { get; }

        private string name = "";
        private string id = "";
        /// <summary>
        /// Starts true, so a descriptor made by the parameterless constructor, or read from XML
        /// without an IsReadOnly element, stays read-only.
        /// </summary>
        private bool isReadOnly = true;
        private Unit? unit = null;

        public AbstractParameterDescriptor(string id, string name, bool isReadOnly, bool isExpertProtectable)
        {
            this.id = id;
            Name = name;
            this.isReadOnly = isReadOnly;
            this.isExpertProtectable = isExpertProtectable;
        }

        public AbstractParameterDescriptor()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [XmlAttribute]
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set { isReadOnly = value; }
        }

        public bool IsExpertProtectable
        {
            get { return isExpertProtectable; }
            set { isExpertProtectable = value; }
        }

        [XmlIgnore]
        public Unit? Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        /// <summary>
        /// Text form of Unit for XML: reading calls UnitUtil.GetUnitText on the nullable unit and
        /// assigning parses it back with UnitUtil.GetUnitEnum.
        /// </summary>
        [XmlElement("Unit")]
        public string UnitStr
        {
            get { return UnitUtil.GetUnitText(unit); }
            set { unit = UnitUtil.GetUnitEnum(value); }
        }
    }
}
