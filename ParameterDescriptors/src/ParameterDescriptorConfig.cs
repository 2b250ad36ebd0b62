/*
 * Holds parameter descriptors keyed by id, along with a version and an optional customer id, and
 * reads or writes them as XML. Descriptors come in through AddParameterDescriptor, which rejects
 * duplicate ids. Lookups by id either return null (Find) or throw (Get). For XML the dictionary is
 * exposed as ParameterSortedArray: it is sorted by name on output and the dictionary is rebuilt on
 * input, so a file with a repeated id fails to load. Reading passes a useEncryption flag to a
 * reader stream from the imported Encryption helpers.
 */
namespace ParameterDescriptors
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

    using Declarations;
    using log4net;
    using static Utilities.Encryption;

    [XmlRoot(Namespace = xmlns)]
    public class ParameterDescriptorConfig
    {
        // The namespace of the family, as device.xml and converter.xml have it (it read vendor.example, a slip).
        private const string xmlns = "http://jalnetec.biz/cs/ParameterDescriptors";
        private Dictionary<string, AbstractParameterDescriptor> parameterDict = new Dictionary<string, AbstractParameterDescriptor>();
        /// <summary>
        /// Stays 1 when the Version attribute is absent from the XML being read.
        /// </summary>
        private int version = 1;
        /// <summary>
        /// Null means no customer id; CustomerId maps it to and from text.
        /// </summary>
        private CustomerId?  customerId = null;
        private static readonly ILog logger = LogManager.GetLogger(typeof(ParameterDescriptorConfig));

        public ParameterDescriptorConfig()
        {
        }

        [XmlElement]
        public string CustomerId
        {
            get
            {
                // Returning null keeps the element out of written XML.
                if (!this.customerId.HasValue)
                {
                    return null;
                }
                return Declarations.CustomerIdUtil.GetText(this.customerId.Value);
            }
            set
            {
                this.customerId = Declarations.CustomerIdUtil.GetCustomerId(value);
            }
        }

        [XmlAttribute]
        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        [XmlArray("ParameterList")]
        [XmlArrayItem("ParameterDescriptor")]
        public AbstractParameterDescriptor[] ParameterSortedArray
        {
            // Builds a new array on every read by copying the values and sorting them by name, so
            // output order does not depend on insertion order. Changing the returned array does
            // not change the config.
            get
            {
                List<AbstractParameterDescriptor> list = new List<AbstractParameterDescriptor>(parameterDict.Values);
                list.Sort(new AbstractParameterDescriptor.ParameterNameComparer());
                return list.ToArray();
            }
            set
            {
                // Clearing first makes the assigned array replace the contents rather than merge.
                // A duplicate id in it throws from AddParameterDescriptor, with the entries before
                // it already added.
                parameterDict.Clear();
                foreach (AbstractParameterDescriptor desc in value)
                {
                    AddParameterDescriptor(desc);
                }
            }
        }

        public void AddParameterDescriptor(AbstractParameterDescriptor desc)
        {
            string parameterId = desc.Id;
            try
            {
                // Dictionary.Add throws on a duplicate or null id; the exception is logged and
                // rethrown as ArgumentException with the original as its inner exception.
                this.parameterDict.Add(parameterId, desc);
            }
            catch (Exception e)
            {
                string msg = string.Format("Der Parameter mit der Id '{0}' existiert bereits", parameterId);
                logger.Error(msg, e);
                throw new ArgumentException(msg, e);
            }
        }

        public AbstractParameterDescriptor FindParameterDescriptorById(string parameterId)
        {
            AbstractParameterDescriptor desc = null;
            // TryGetValue leaves desc null for an unknown id; a null id throws
            // ArgumentNullException.
            this.parameterDict.TryGetValue(parameterId, out desc);
            return desc;
        }

        /// <summary>
        /// Same lookup as FindParameterDescriptorById, but an unknown id throws ArgumentException
        /// instead of returning null.
        /// </summary>
        public AbstractParameterDescriptor GetParameterDescriptorById(string parameterId)
        {
            AbstractParameterDescriptor desc = FindParameterDescriptorById(parameterId);
            if (desc == null)
            {
                throw new ArgumentException(string.Format("Es existiert kein Parameter mit der Id {0}", parameterId));
            }
            return desc;
        }

        public static ParameterDescriptorConfig ReadFromFile(string path, bool useEncryption)
        {
            ParameterDescriptorConfig config = null;
            using (StreamHandlerDisposable reader = new StreamHandlerDisposable())
            {
                Stream stream = reader.CreateReaderStream(path, useEncryption);

                XmlSerializer deserializer = CreateXmlSerializer();
                // Deserialization stays inside the using block because the stream comes from the
                // handler that is disposed at its end.
                config = (ParameterDescriptorConfig)deserializer.Deserialize(stream);
            }
            return config;
        }

        private static XmlSerializer CreateXmlSerializer()
        {
            Type type = typeof(ParameterDescriptorConfig);
            // Registers the two concrete subclasses as extra types so that the array of abstract
            // descriptors is written and read with their derived types. It uses the same default
            // namespace as XmlRoot.
            XmlSerializer serializer = new XmlSerializer(type, null, new Type[] { typeof(NumericParameterDescriptor), typeof(OnOffParameterDecsriptor) }, null, xmlns);
            return serializer;
        }

        public static void WriteToFile(string path, ParameterDescriptorConfig config)
        {
            // Append is false, so an existing file is overwritten, and the text is encoded as
            // UTF-8.
            TextWriter txtWriter = new StreamWriter(path, false, Encoding.UTF8);
            XmlSerializer serializer = CreateXmlSerializer();
            serializer.Serialize(txtWriter, config);
            txtWriter.Flush();
            txtWriter.Close();
        }
    }
}
