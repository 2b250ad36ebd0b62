/*
 * Log is the data logger file held in memory and stored as XML. It holds settings (version,
 * software revision, sampling interval and its time base), the logged parameters, and the recorded
 * values as LogItem entries. WriteToFile and ReadFromFile both get their serializer from
 * CreateXmlSerializer, so files are written and read with the same namespace. ReadFromFile can
 * throw away the values after parsing and keep only the configuration. Each LogItem is written as
 * short attributes, and its timestamp is stored as text that includes the UTC offset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using ProtocolCommon;

namespace ProtocolDomainModel
{
    /// <summary>
    /// Configuration file "datalogger file".
    /// </summary>
    [XmlRoot(Namespace = "http://jalnetec.example/cs/Log")]
    public class Log
    {
        /// <summary>
        /// Default namespace given to every serializer from CreateXmlSerializer, so writing and
        /// reading use the same one.
        /// </summary>
        const string xmlns = "http://jalnetec.example/cs/Log";

        /// <summary>
        /// Objects created in code start at 1; when a file is read, the attribute value replaces
        /// it.
        /// </summary>
        private int version = 1;
        [XmlAttribute]
        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        int softwareRevision;
        [XmlAttribute]
        public int SoftwareRevision
        {
            get { return softwareRevision; }
            set { softwareRevision = value; }
        }

        List<LogItem> logItems = new List<LogItem>();

        /// <summary>
        /// Default of 30; its unit comes from IntervalTimeBase.
        /// </summary>
        private int timeInterval = 30;
        public int TimeInterval
        {
            get { return timeInterval; }
            set { timeInterval = value; }
        }

        private IntervalTimeBase intervalTimeBase;
        public IntervalTimeBase IntervalTimeBase
        {
            get { return intervalTimeBase; }
            set { intervalTimeBase = value; }
        }

        List<LogParameter> parameterList = new List<LogParameter>();

        /// <summary>
        /// The list of parameter this log contains.
        /// </summary>
        public List<LogParameter> ParameterList
        {
            get { return parameterList; }
            set { parameterList = value; }
        }

        public List<LogItem> LogItems
        {
            get { return logItems; }
            set { logItems = value; }
        }

        public static void WriteToFile(string path, Log log)
        {
            // StreamWriter creates the file at path, or overwrites it if it already exists.
            TextWriter writer = new StreamWriter(path);
            XmlSerializer ser = CreateXmlSerializer();

            ser.Serialize(writer, log);
            writer.Close();
        }


        private static XmlSerializer CreateXmlSerializer()
        {
            XmlSerializer ser = new XmlSerializer(typeof(Log), xmlns);
            return ser;
        }

        /// <summary>
        /// Reads the content of a log file from disk.
        /// </summary>
        /// <param name="path">The path to read the file from.</param>
        /// <param name="configurationOnly">When true, only the log configuration is kept. The value items are discarded.</param>
        /// <returns></returns>
        public static Log ReadFromFile(string path, bool configurationOnly)
        {
            TextReader reader = new StreamReader(path);
            XmlSerializer ser = CreateXmlSerializer();
            XmlReaderSettings settings = new XmlReaderSettings();
            // With DTDs prohibited and no resolver, a file cannot pull in external entities or
            // other documents while it is parsed.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            XmlReader xmlReader = XmlReader.Create(reader, settings);
            Log log = (Log)ser.Deserialize(xmlReader);

            // The whole file, values included, is still parsed first. The list is then replaced
            // with an empty one rather than null, so callers can still loop over LogItems.
            if(configurationOnly)
            {
                log.LogItems = new List<LogItem>();
            }

            reader.Close();            
            return log;
        }
    }

    /// <summary>
    /// A Value read from a meter.
    /// </summary>
    public class LogItem
    {
        DateTime timestamp;
        string value;
        int parameterIndex;

        private LogItem()
        {
        }

        public LogItem(DateTime timestamp, string value, int parameterIndex)
        {
            this.timestamp = timestamp;
            this.value = value;
            this.parameterIndex = parameterIndex;
        }

        [XmlAttribute("cx")]
        public int ParameterIndex
        {
            get { return parameterIndex; }
            set { parameterIndex = value; }
        }

        /// <summary>
        /// The time this value has been read.
        /// </summary>
        [XmlIgnore]
        public DateTime Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        /// <summary>
        /// Timestamp itself is ignored by the serializer and stored through this string instead.
        /// </summary>
        [XmlAttribute("ts")]
        public string TimestampStr
        {
            get
            {
                // For example, 14:05:09 local time at UTC+02:00 is written as ...T14:05:09+02:00.
                // Fractions of a second are dropped, so a value read back can differ by up to a
                // second.
                return timestamp.ToString("yyyy-MM-ddTHH:mm:sszzz");
            }
            set
            {
                // ParseExact converts the time with its offset to local time. Text in any other
                // format throws, and that makes the whole deserialization fail.
                timestamp = DateTime.ParseExact(value, "yyyy-MM-ddTHH:mm:sszzz", null);
            }
        }

        /// <summary>
        /// The value read from the meter.
        /// </summary>
        [XmlAttribute("v")]
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
