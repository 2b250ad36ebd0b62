/*
 * XML-serializable store of device templates keyed by template id, plus a version and a list of
 * conditions. ReadFromFile and WriteToFile go through a serializer built with attribute overrides
 * and extra known types, so that assembler, formatter and condition subclasses found in the XML
 * can be read and written. Loaded templates are looked up by id or by a unique software number.
 * Parameter references are also collected across all templates by converter template id or by
 * descriptor id.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;

using ConverterTemplate;
using ParameterDescriptors;
using CommunicationElsterDeclarations;
using Utilities;
using log4net;
using SystemConfigCommon;

namespace DeviceTemplate
{
    /// <summary>
    /// The same namespace constant is passed as the default namespace when the serializer is built,
    /// so the root element and its contents share it.
    /// </summary>
    [XmlRootAttribute(Namespace = xmlns)]
    public class DeviceTemplateConfig
    {
        private const string xmlns = "http://jalnetec.biz/cs/DeviceTemplate";
        private static ILog logger = LogManager.GetLogger(typeof(DeviceTemplateConfig));

        /// <summary>
        /// The key is each template's DeviceTemplateId, and AddDeviceTemplate keeps the keys
        /// unique.
        /// </summary>
        private Dictionary<string, DeviceTemplate> deviceTemplateDict = new Dictionary<string, DeviceTemplate>();
        private int version = 1;
        private List<AbstractCondition> conditions = new List<AbstractCondition>();

        [XmlAttribute]
        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        [XmlArray("ConditionList"), XmlArrayItem("Condition")]
        public List<AbstractCondition> Conditions
        {
            get { return conditions; }
            set { conditions = value; }
        }

        [XmlArray("DeviceTemplateList"), XmlArrayItem("DeviceTemplate")]
        public DeviceTemplate[] DeviceTemplateSortedArray
        {
            // A new array is built on every read and sorted by device name, so written XML is
            // ordered by name whatever the insertion order was.
            get
            {
                List<DeviceTemplate> list = new List<DeviceTemplate>(deviceTemplateDict.Values);
                list.Sort(new DeviceTemplate.DeviceNameComparer());
                return list.ToArray();
            }
            set
            {
                // Existing templates are dropped, then each one goes through AddDeviceTemplate, so
                // duplicate ids in the incoming array raise ArgumentException partway through.
                deviceTemplateDict.Clear();
                foreach (DeviceTemplate dt in value)
                {
                    AddDeviceTemplate(dt);
                }
            }
        }

         public static DeviceTemplateConfig ReadFromFile(string path, bool decrypt)
        {
            DeviceTemplateConfig config = null;
             using (Utilities.Encryption.StreamHandlerDisposable handler = new Utilities.Encryption.StreamHandlerDisposable())
             {
                 // The decrypt flag is passed to the handler's reader stream, and deserialization
                 // finishes inside the using block, before the handler is disposed.
                 Stream stream = handler.CreateReaderStream(path, decrypt);
                 XmlSerializer serializer = CreateXmlSerializer();
                 config = (DeviceTemplateConfig)serializer.Deserialize(stream);
             }

            return config;
        }

        public static void WriteToFile(DeviceTemplateConfig config, string path)
        {
            // The false argument overwrites any existing file instead of appending, and the output
            // is encoded as UTF-8.
            TextWriter writer = new StreamWriter(path, false, System.Text.Encoding.UTF8);
            XmlSerializer serializer = CreateXmlSerializer();
            serializer.Serialize(writer, config);
            writer.Flush();
            writer.Close();
        }
        private static XmlSerializer CreateXmlSerializer()
        {
            XmlAttributeOverrides overrides = new XmlAttributeOverrides();
            XmlAttributes atts = new XmlAttributes();
            // This element mapping makes the generic object member serialize as a
            // "ParameterReference" element of type ParameterDescriptorReference.
            atts.XmlElements.Add(new XmlElementAttribute("ParameterReference", typeof(ParameterDescriptorReference)));
            // The same mapping is applied to SelectObject of ChooseElementWhen and to Object of
            // ChooseElementDefault, because both hold a ParameterDescriptorReference.
            overrides.Add(typeof(ChooseElementWhen<ParameterDescriptorReference, ParameterCondition>), "SelectObject", atts);
            overrides.Add(typeof(ChooseElementDefault<ParameterDescriptorReference>), "Object", atts);

            // The extra types let the serializer recognize these concrete assembler, formatter and
            // condition classes where the XML holds their base types.
            return new XmlSerializer(typeof(DeviceTemplateConfig), overrides, new Type[] 
            {
                typeof(BusconfigService.DeviceAssemblerOneBusId),
                typeof(BusconfigService.DeviceAssemblerOneDevice),
                typeof(BusconfigService.DeviceAssemblerModuleId),
                typeof(BusconfigService.DeviceAssemblerRxx),
                typeof(BusconfigService.DeviceDisplayTextMinBusIdFormatter),
                typeof(BusconfigService.DeviceDisplayTextStandardFormatter),
                typeof(ParameterCondition)
            }, 
                        null, xmlns);

        }


        public DeviceTemplate FindDeviceTemplateById(string deviceTemplateId)
        {
            DeviceTemplate returnValue = null;
            // An unknown id yields null; a null id makes the dictionary throw
            // ArgumentNullException.
            deviceTemplateDict.TryGetValue(deviceTemplateId, out returnValue);
            return returnValue;
        }

        public void AddDeviceTemplate(DeviceTemplate deviceTemplate)
        {
            string deviceTemplateId = deviceTemplate.DeviceTemplateId;
            try
            {
                // Any exception from Add, such as the duplicate-key ArgumentException, is logged
                // and rethrown as ArgumentException with the original as inner exception.
                this.deviceTemplateDict.Add(deviceTemplateId, deviceTemplate);
            }
            catch (Exception exc)
            {
                string errText = String.Format("Das Gerät mit der Id '{0}' existiert bereits", deviceTemplateId);
                logger.Error(errText, exc);
                throw new System.ArgumentException(errText, exc);
            }
        }

        /// <summary>
        /// Scans every template: no match returns null, and if two templates both list the number,
        /// for example 12, it throws instead of picking one.
        /// </summary>
        public DeviceTemplate FindDeviceTemplateBySoftwareNumber(int softwareNumber)
        {
            DeviceTemplate returnValue = null;
            foreach (DeviceTemplate deviceTemplate in this.deviceTemplateDict.Values)
            {
                if (deviceTemplate.SoftwareNumberList.Contains(softwareNumber))
                {
                    if (returnValue != null)
                    {
                        throw new System.ArgumentException(String.Format("Es existieren mehrere DeviceTemplates zu der Softwarenummer {0}", softwareNumber));
                    }
                    returnValue = deviceTemplate;
                }
            }
            return returnValue;
        }

        public List<ParameterDescriptorReference> GetParameterReferenceListForConverterTemplateId(string converterTemplateId)
        {
            List<ParameterDescriptorReference> returnList = new List<ParameterDescriptorReference>();
            // Results from all templates are concatenated in dictionary enumeration order, and an
            // id with no match gives an empty list.
            foreach (DeviceTemplate deviceTemplate in this.deviceTemplateDict.Values)
            {
                returnList.AddRange(deviceTemplate.GetParameterReferenceListForConverterId(converterTemplateId));
            }
            return returnList;
        }
 
 
        public List<ParameterDescriptorReference> GetParameterReferenceListForDescriptorId(string parameterDescriptorId)
        {
            List<ParameterDescriptorReference> returnList = new List<ParameterDescriptorReference>();
            foreach (DeviceTemplate deviceTemplate in this.deviceTemplateDict.Values)
            {
                returnList.AddRange(deviceTemplate.GetParameterReferenceListForDescriptorId(parameterDescriptorId));
            }
            return returnList;
        }

        /// <summary>
        /// Logs one tab-separated line per parameter reference of the template: descriptor id,
        /// telegram number and module type from its converter template. The template id and every
        /// referenced converter template must exist.
        /// </summary>
        public void DumpDeviceTemplate(string deviceTemplateId)
        {
            logger.Debug(String.Format("DumpDeviceTemplate {0}", deviceTemplateId));
            IConverterTemplateService tmplService = ConverterTemplateServiceFactory.ConverterTemplateServiceInstance;
            DeviceTemplate devTmpl = FindDeviceTemplateById(deviceTemplateId);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            foreach (ParameterDescriptorReference paramRef in devTmpl.ParameterReferenceArray)
            {
                ConverterBaseTemplate tmpl = tmplService.FindConverterTemplate(paramRef.ConverterTemplateId);

                sb.AppendLine(String.Format("{0}\t{1}\t{2}", paramRef.ParameterDescriptorId, tmpl.TelegramNumber , tmpl.ModuleType));

            }
            logger.Debug(sb.ToString());
        }
    }
}
