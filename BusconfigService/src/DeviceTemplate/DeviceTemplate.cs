/*
 * Describes one device type that is read from and written to XML with XmlSerializer, holding the
 * software numbers the assemblers match against, the assembler and display formatter to use, a
 * customer id, and the parameter references. Parameter references live in a dictionary keyed by
 * descriptor id plus optional converter id. The XML form is a sorted array whose setter sends
 * every entry through AddParameterReference, so the duplicate-key rule also applies when loading.
 * Lookups either hit the dictionary by key or scan all references by converter id or descriptor
 * id.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BusconfigService;
using log4net;
using ParameterDescriptors;
using Declarations;
using SystemConfigCommon;

namespace DeviceTemplate
{
    /// <summary>
    /// Describes one device type: the software numbers it matches, how found modules are grouped
    /// into devices, and its parameter references.
    /// </summary>
    public class DeviceTemplate
    {
        /// <summary>
        /// Stays null until set from XML or by a caller; DeviceAssemblerOneBusId reads
        /// SoftwareNumberList and DeviceName from this template to build devices.
        /// </summary>
        private AbstractDeviceAssembler deviceAssembler;
        /// <summary>
        /// Shared by all instances; used only to log a duplicate parameter key before the exception
        /// is rethrown.
        /// </summary>
        private static ILog logger = LogManager.GetLogger(typeof(DeviceTemplate));
        /// <summary>
        /// Kept as the standard customer when the XML has no CustomerId element.
        /// </summary>
        private CustomerId customerId = CustomerId.CUST_STANDARD;
        private String deviceName = "";

        // Eindeutiger Bezeichner
        private String deviceTemplateId = "";

        /// <summary>
        /// The assembler tests membership with Contains, so order does not matter and a repeated
        /// number has no extra effect.
        /// </summary>
        private List<int> softwareNumberList = new List<int>();

        // Dict to find ParameterDescriptorRefernce by its Id, @see CreateKey(parameterId, converterId)
        private Dictionary<string, ParameterDescriptorReference> parameterReferenceDict = new Dictionary<string, ParameterDescriptorReference>();
        /// <summary>
        /// Held apart from the dictionary, so these entries are not found by FindParameterReference
        /// and are not checked for duplicate keys.
        /// </summary>
        private List<ChooseParameterDescriptorReference> conditionalParameterReferenceList = new List<ChooseParameterDescriptorReference>();

        /// <summary>
        /// Used unless the XML supplies a DisplayTextFormatter element, which replaces it.
        /// </summary>
        private AbstractDeviceDisplaytextFormatter displayTextFormatter = new DeviceDisplayTextStandardFormatter();

        // Konstruktor
        public DeviceTemplate(String deviceTemplateId,
            String deviceName)
        {
            this.deviceTemplateId = deviceTemplateId;
            this.deviceName = deviceName;
      }

        // privater Konstruktor für .NET Sarialisierung
        private DeviceTemplate()
        { 
        }

        [XmlElement("CustomerId")]
        public CustomerId CustomerId
        {
            get { return customerId; }
            set { customerId = value; }
        }
        
        [XmlElement("DeviceAssembler")]
        public AbstractDeviceAssembler DeviceAssembler
        {
            get { return deviceAssembler; }
            set { deviceAssembler = value; }
        }


 
        [XmlAttribute("Id")]
        public String DeviceTemplateId
        {
            get { return deviceTemplateId; }
            set { deviceTemplateId = value; }
        }

        [XmlAttribute("Name")]
        public String DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }

        /// <summary>
        /// XmlElement on a list writes each number as its own repeated SoftwareNumber element with
        /// no wrapping list element.
        /// </summary>
        [XmlElement("SoftwareNumber")]
        public List<int> SoftwareNumberList
        {
            get { return softwareNumberList; }
            set { softwareNumberList = value; }
        }

        [XmlElement("DisplayTextFormatter")]
        public AbstractDeviceDisplaytextFormatter DisplayTextFormatter 
        {
            get { return displayTextFormatter; }
            set { displayTextFormatter = value; }
        }
        
        [XmlArrayItem("ParameterReference"), XmlArray("ParameterReferenceList")]
        public ParameterDescriptorReference[] ParameterReferenceSortedArray
        {
            get
            {
                // Works on a copy of the values, so sorting leaves the dictionary alone; sorting
                // by descriptor id gives the same XML order whatever order the references were
                // added in.
                List<ParameterDescriptorReference> list = new List<ParameterDescriptorReference>(parameterReferenceDict.Values);

                list.Sort(new ParameterDescriptorReference.ParameterDescriptorIdComparer());
                return list.ToArray();
            }
            // Rebuilds the dictionary; a duplicate key in the file aborts deserialization.
            set
            {
                // Clearing first makes an assignment replace the existing references instead of
                // merging with them.
                this.parameterReferenceDict.Clear();
                foreach (ParameterDescriptorReference paramRef in value)
                {
                    this.AddParameterReference(paramRef);
                }
            }
        }

        [XmlArrayItem("ChooseParameter"), XmlArray("ConditionalParameterReferenceList")]
        public List<ChooseParameterDescriptorReference> ConditionalParameterReferenceList
        {
            get { return this.conditionalParameterReferenceList; }
            set { conditionalParameterReferenceList = value; }
        }

        /// <summary>
        /// Not serialized and unsorted; the sorted property is the one written to XML.
        /// </summary>
        [XmlIgnore]
        public ParameterDescriptorReference[] ParameterReferenceArray
        {
            get
            {
                // Order follows dictionary enumeration and is not sorted.
                List<ParameterDescriptorReference> list = new List<ParameterDescriptorReference>(parameterReferenceDict.Values);
                return list.ToArray();
            }
        }
        
        public class DeviceNameComparer : IComparer<DeviceTemplate>
        {
            #region IComparer<DeviceTemplate> Members

            public int Compare(DeviceTemplate lhs, DeviceTemplate rhs)
            {
                // string.CompareTo compares with the current culture, so the order can differ
                // between cultures.
                return lhs.DeviceName.CompareTo(rhs.DeviceName);
            }


            #endregion
        }


        /// <summary>
        /// For example, descriptor "P1" with converter "C2" gives "P1-C2", and with a null or empty
        /// converter gives "P1".
        /// </summary>
        private String CreateKey(String parameterDescriptorId, String converterTemplateId)
        {
            // Null and empty converter ids are treated alike and both give the bare descriptor id.
            if (converterTemplateId != null && converterTemplateId.Length > 0)
            {
                return String.Format("{0}-{1}", parameterDescriptorId, converterTemplateId);
            }
            else
            {
                return parameterDescriptorId;
            }
        }
        
        /// <summary>
        /// Throws ArgumentException when the same descriptor and converter pair is already present.
        /// </summary>
        public void AddParameterReference(ParameterDescriptorReference paramRef)
        {
            string paramRefId = this.CreateKey(paramRef.ParameterDescriptorId, paramRef.ConverterTemplateId);  
            try
            {
                // Dictionary.Add throws ArgumentException for a duplicate key, which is caught
                // only to log it and rethrow it with the original kept as the inner exception; a
                // null key raises ArgumentNullException, which is not caught here.
                this.parameterReferenceDict.Add(paramRefId, paramRef);
            }
            catch (System.ArgumentException exc)
            {
                string errText = String.Format("Die Parameterreferenz mit der Id '{0}' existiert bereits", paramRefId);
                logger.Error(errText, exc);
                throw new System.ArgumentException(errText, exc);
            }
        }
         
        public List<ParameterDescriptorReference> GetParameterReferenceListForConverterId(string converterTemplateId)
        {
            List<ParameterDescriptorReference> returnList = new List<ParameterDescriptorReference>();
            // Scans every reference because the dictionary is keyed by the combined id, not by
            // converter id alone.
            foreach (ParameterDescriptorReference paramRef in this.parameterReferenceDict.Values)
            {
                // A null argument matches only references whose converter id is also null, not
                // empty ones.
                if (paramRef.ConverterTemplateId == converterTemplateId)
                {
                    returnList.Add(paramRef);
                }
            }
            return returnList;
        }
        
        public ParameterDescriptorReference FindParameterReference(String parameterDescriptorId, String converterTemplateId)
        {
            String searchKey = CreateKey(parameterDescriptorId, converterTemplateId);
            ParameterDescriptorReference paramRef = null;
            // When the key is missing, TryGetValue sets paramRef to null, so callers get null
            // rather than an exception.
            this.parameterReferenceDict.TryGetValue(searchKey, out paramRef);
            return paramRef;
        }


        /// <summary>
        /// Returns every converter variant of one descriptor, for example the entries keyed "P1"
        /// and "P1-C2" for descriptor "P1".
        /// </summary>
        internal List<ParameterDescriptorReference> GetParameterReferenceListForDescriptorId(string parameterDescriptorId)
        {
             List<ParameterDescriptorReference> returnList = new List<ParameterDescriptorReference>();
             foreach (ParameterDescriptorReference paramRef in this.parameterReferenceDict.Values)
             {
                 if (paramRef.ParameterDescriptorId == parameterDescriptorId)
                 {
                     returnList.Add(paramRef);
                 }
             }
             return returnList;
        }

        /// <summary>
        /// Falls back to the template id when no name is set, so the display text is never left
        /// without a name.
        /// </summary>
        public String GetDeviceName()
        {
            // Treats an empty name like a null one, so an empty Name attribute also falls back to
            // the id.
            if ((deviceName == null) || (deviceName.Length <= 0))
            {
                return this.deviceTemplateId;
            }
            else
            {
                return deviceName;
            }
        }
 

    }
}
