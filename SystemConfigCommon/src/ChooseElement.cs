/*
 * Defines an XML-serializable choice structure: a list of When entries and an optional Default
 * entry. Each When pairs a ConditionId, written as an XML attribute, with a selected object
 * written as a child element. The Default entry wraps a single fallback object. Choosing between
 * the entries is left to the caller.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace SystemConfigCommon
{
    /// <summary>
    /// Element choose.
    /// </summary>
    public class ChooseElement<SelectType, ConditionType>
        where SelectType : class 
        where ConditionType : class
    {
        // Liste der when-Elemente
        private List<ChooseElementWhen<SelectType, ConditionType>> whenList = new List<ChooseElementWhen<SelectType, ConditionType>>();
        // Defaultobjekt
        private ChooseElementDefault<SelectType> defaultObject;

        /// <summary>
        /// Liste von Bedingungen
        /// </summary>
        [XmlElement("When")]
        public List<ChooseElementWhen<SelectType, ConditionType>> WhenList
        {
            get { return whenList; }
            // When deserializing, XmlSerializer adds the When entries to the list the field
            // initializer already created. Assigning null here leaves WhenList null for later
            // readers.
            set { whenList = value; }
        }

        /// <summary>
        /// Standardobjekt
        /// </summary>
        [XmlElement("Default")]
        public ChooseElementDefault<SelectType> DefaultObject
        {
            get { return defaultObject; }
            // Stays null when the XML has no Default element.
            set { defaultObject = value; }
        }
    }

    /// <summary>
    /// Element default
    /// </summary>
    public class ChooseElementDefault<SelectType>
        where SelectType : class
    {
        // Standardobjekt
        private SelectType obj;

        /// <summary>
        /// Objekt
        /// </summary>
        public SelectType Object
        {
            get { return obj; }
            // Has no XmlElement attribute, so the serializer uses the property name "Object" as
            // the element name.
            set { obj = value; }
        }
    }

    /// <summary>
    /// Element when
    /// </summary>
    public class ChooseElementWhen<SelectType, ConditionType> 
        where SelectType : class 
        where ConditionType : class
    {
        // Objekt
        private SelectType selectObject;
        // Kondition
        private string conditionId;
        // Kondition
        private ConditionType condition = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public ChooseElementWhen() 
        { 
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ChooseElementWhen(string conditionId, SelectType selectObject)
        {
            // The parameterless constructor above is the one XmlSerializer uses. This one is for
            // building entries in code.
            this.conditionId = conditionId;
            this.selectObject = selectObject;
        }

        /// <summary>
        /// Kondition
        /// </summary>
        [XmlAttribute("ConditionId")]
        public string ConditionId
        {
            get { return conditionId; }
            set { conditionId = value; }
        }

        /// <summary>
        /// Kondition
        /// </summary>
        [XmlIgnore]
        public ConditionType Condition
        {
            // Marked XmlIgnore and has no setter, so neither deserialization nor the constructors
            // fill it. It returns the field, which starts as null.
            get { return condition; }
        }

        /// <summary>
        /// Objekt
        /// </summary>
        public SelectType SelectObject
        {
            get { return selectObject; }
            // Serialized as a child element named "SelectObject".
            set { selectObject = value; }
        }
    }
}
