using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using log4net;

namespace CoCoDTOObjects
{
    using Declarations;
    using ProtocolDTO;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>Description of EwiDTO.</summary>
    public class EwiDTO : ICloneable
    {
        /// <summary>More of the value 'errorID'.</summary>
        private int? errorID = null;

        /// <summary>Gets or sets the 'ErrorID'.</summary>
        public int? ErrorID { get { return errorID; } set { errorID = value; } }

        /// <summary>More of the value 'warningID'.</summary>
        private int? warningID = null;

        /// <summary>Gets or sets the 'WarningID'.</summary>
        public int? WarningID { get { return warningID; } set { warningID = value; } }

        /// <summary>More of the value 'infoID'.</summary>
        private int? infoID = null;

        /// <summary>Gets or sets the 'InfoID'.</summary>
        public int? InfoID { get { return infoID; } set { infoID = value; } }

        /// <summary>Description of Clone.</summary>
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy. All three members are nullable ints, which are
            // value types, so the clone shares no state with the original, and changing an ID on
            // one never affects the other.
            return this.MemberwiseClone();
        }
    } // End of the class EwiDTO.

    /// <summary>Description of EWIListDTO.</summary>
    public class EWIListDTO
    {
        /// <summary>End of the value 'ewiDTOs'.</summary>
        private List<EwiDTO> ewiDTOs = new List<EwiDTO>();

        /// <summary>Gets or sets the 'EwiDTOs'.</summary>
        public List<EwiDTO> EwiDTOs { get { return ewiDTOs; } set { ewiDTOs = value; } }

        /// <summary>End of the value 'allErrorWithSMS'.</summary>
        private bool allErrorWithSMS;

        /// <summary>Gets or sets the 'AllErrorWithSMS'.</summary>
        public bool AllErrorWithSMS { get { return allErrorWithSMS; } set { allErrorWithSMS = value; } }
    } // End of the class EWIListDTO.

    /// <summary>The Class EventStorageEntryDTO.</summary>
    public class EventStorageEntryDTO
    {
        /// <summary>End of the value 'timestamp'.</summary>
        private DateTime timestamp;

        /// <summary>Gets or sets the 'Timestamp'.</summary>
        public DateTime Timestamp { get { return timestamp; } set { timestamp = value; } }

        /// <summary>End of the value 'type'.</summary>
        private EventType type;

        /// <summary>Gets or sets the 'Type'.</summary>
        public EventType Type { get { return type; } set { type = value; } }

        /// <summary>End of the value 'softwareNumber'.</summary>
        private int softwareNumber;

        /// <summary>Gets or sets the 'SoftwareNumber'.</summary>
        public int SoftwareNumber { get { return softwareNumber; } set { softwareNumber = value; } }

        /// <summary>End of the value 'softwareVersion'.</summary>
        private int softwareVersion;

        /// <summary>Gets or sets the 'SoftwareVersion'.</summary>
        public int SoftwareVersion { get { return softwareVersion; } set { softwareVersion = value; } }

        /// <summary>End of the value 'deviceName'.</summary>
        private string deviceName;

        /// <summary>Gets or sets the 'DeviceName'.</summary>
        public string DeviceName { get { return deviceName; } set { deviceName = value; } }

        /// <summary>End of the value 'errorNr'.</summary>
        private int errorNr;

        /// <summary>Gets or sets the 'ErrorNr'.</summary>
        public int ErrorNr { get { return errorNr; } set { errorNr = value; } }

        /// <summary>End of the value 'errorText'.</summary>
        private string errorText;

        /// <summary>Gets or sets the 'ErrorText'.</summary>
        public string ErrorText { get { return errorText; } set { errorText = value; } }

        /// <summary>End of the value 'busId'.</summary>
        private int busId;

        /// <summary>Gets or sets the 'BusId'.</summary>
        public int BusId { get { return busId; } set { busId = value; } }
    } // End of the class EventStorageEntryDTO.

    /// <summary>Description of EventStorageDTO.</summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Reviewed. Suppression is OK here.")]
    public class EventStorageDTO
    {
        /// <summary>End of the value 'eventList'.</summary>
        private List<EventStorageEntryDTO> eventList = new List<EventStorageEntryDTO>();

        /// <summary>Gets or sets the 'EventList'.</summary>
        public List<EventStorageEntryDTO> EventList { get { return eventList; } set { eventList = value; } }
    } // End of the class EventStorageDTO.

    /// <summary>Description of SMSConfigDTO.</summary>
    public class SMSConfigDTO
    {
        /// <summary>End of the value 'smsText'.</summary>
        private string smsText;

        /// <summary>Gets or sets the 'SmsText'.</summary>
        public string SmsText { get { return smsText; } set { smsText = value; } }

        /// <summary>End of the value 'errorRepeat24'.</summary>
        private bool errorRepeat24;

        /// <summary>Gets or sets the 'ErrorRepeat24'.</summary>
        public bool ErrorRepeat24 { get { return errorRepeat24; } set { errorRepeat24 = value; } }

        /// <summary>End of the value 'messageOnErrorFree'.</summary>
        private bool messageOnErrorFree;

        /// <summary>Gets or sets the 'MessageOnErrorFree'.</summary>
        public bool MessageOnErrorFree { get { return messageOnErrorFree; } set { messageOnErrorFree = value; } }
    } // End of the class SMSConfigDTO

    /// <summary>Description of OutputDTO.</summary>
    public class OutputDTO
    {
        /// <summary>End of the value 'useOutput'.</summary>
        private bool useOutput;

        /// <summary>Gets or sets the 'UseOutput'.</summary>
        public bool UseOutput { get { return useOutput; } set { useOutput = value; } }

        /// <summary>End of the value 'enableEntry1'.</summary>
        private bool enableEntry1;

        /// <summary>Gets or sets the 'EnableEntry1'.</summary>
        public bool EnableEntry1 { get { return enableEntry1; } set { enableEntry1 = value; } }

        /// <summary>End of the value 'enableEntry2'.</summary>
        private bool enableEntry2;

        /// <summary>Gets or sets the 'EnableEntry2'.</summary>
        public bool EnableEntry2 { get { return enableEntry2; } set { enableEntry2 = value; } }

        /// <summary>End of the value 'enableEntry3'.</summary>
        private bool enableEntry3;

        /// <summary>Gets or sets the 'EnableEntry3'.</summary>
        public bool EnableEntry3 { get { return enableEntry3; } set { enableEntry3 = value; } }

        /// <summary>End of the value 'enableBuserror'.</summary>
        private bool enableBuserror;

        /// <summary>Gets or sets the 'EnableBuserror'.</summary>
        public bool EnableBuserror { get { return enableBuserror; } set { enableBuserror = value; } }

        /// <summary>End of the value 'state'.</summary>
        private bool state;

        /// <summary>Gets or sets the 'State'.</summary>
        public bool State { get { return state; } set { state = value; } }
    } // End of the class OutputDTO

    /// <summary>Description of EntryDTO.</summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1323:Dummyrule", Justification = "This is because of an obsolete style check in MS char rule")]
    public class EntryDTO
    {
        /// <summary>End of the value 'enableEntryClosedMinutes'.</summary>
        private bool enableEntryClosedMinutes = false;

        /// <summary>Gets or sets the 'EnableEntryClosedMinutes'.</summary>
        public bool EnableEntryClosedMinutes { get { return enableEntryClosedMinutes; } set { enableEntryClosedMinutes = value; } }

        /// <summary>End of the value 'entryClosedMinutes'.</summary>
        private int entryClosedMinutes = 0;

        /// <summary>Gets or sets the 'EntryClosedMinutes'.</summary>
        public int EntryClosedMinutes { get { return entryClosedMinutes; } set { entryClosedMinutes = value; } }

        /// <summary>End of the value 'entryOpenMinutes'.</summary>
        private int entryOpenMinutes = 0;

        /// <summary>Gets or sets the 'EntryOpenMinutes'.</summary>
        public int EntryOpenMinutes { get { return entryOpenMinutes; } set { entryOpenMinutes = value; } }

        /// <summary>End of the value 'enableEntryOpenMinutes'.</summary>
        private bool enableEntryOpenMinutes = false;

        /// <summary>Gets or sets the 'EnableEntryOpenMinutes'.</summary>
        public bool EnableEntryOpenMinutes { get { return enableEntryOpenMinutes; } set { enableEntryOpenMinutes = value; } }

        /// <summary>End of the value 'entryTimesClosed'.</summary>
        private int entryTimesClosed = 0;

        /// <summary>Gets or sets the 'EntryTimesClosed'.</summary>
        public int EntryTimesClosed { get { return entryTimesClosed; } set { entryTimesClosed = value; } }

        /// <summary>End of the value 'enableEntryTimesClosed'.</summary>
        private bool enableEntryTimesClosed = false;

        /// <summary>Gets or sets the 'EnableEntryTimesClosed'.</summary>
        public bool EnableEntryTimesClosed { get { return enableEntryTimesClosed; } set { enableEntryTimesClosed = value; } }

        /// <summary>End of the value 'smsText'.</summary>
        private string smsText;

        /// <summary>Gets or sets the 'SmsText'.</summary>
        public string SmsText { get { return smsText; } set { smsText = value; } }

        /// <summary>End of the value 'allDays'.</summary>
        private int allDays = 0;

        /// <summary>Gets or sets the 'AllDays'.</summary>
        public int AllDays { get { return allDays; } set { allDays = value; } }

        /// <summary>End of the value 'enableAllDays'.</summary>
        private bool enableAllDays = false;

        /// <summary>Gets or sets the 'EnableAllDays'.</summary>
        public bool EnableAllDays { get { return enableAllDays; } set { enableAllDays = value; } }

        /// <summary>End of the value 'status'.</summary>
        private bool status = false;

        /// <summary>Gets or sets the 'Status'.</summary>
        public bool Status { get { return status; } set { status = value; } }

        /// <summary>End of the value 'reset'.</summary>
        private bool reset = false;

        /// <summary>Gets or sets the 'Reset'.</summary>
        public bool Reset { get { return reset; } set { reset = value; } }

        /// <summary>End of the value 'displayValue'.</summary>
        private int displayValue = 0;

        /// <summary>Gets or sets the 'DisplayValue'.</summary>
        public int DisplayValue { get { return displayValue; } set { displayValue = value; } }

        /// <summary>End of the value 'factor'.</summary>
        private int factor = 0;

        /// <summary>Gets or sets the 'Factor'.</summary>
        public int Factor { get { return factor; } set { factor = value; } }

        /// <summary>End of the value 'dimension'.</summary>
        private int dimension = 0;

        /// <summary>Gets or sets the 'Dimension'.</summary>
        public int Dimension { get { return dimension; } set { dimension = value; } }
    } // End of the class EntryDTO.

    /// <summary>Description of CommunicationResetDTO.</summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1323:Dummyrule", Justification = "This is because of an obsolete style check in MS char rule")]
    public class CommunicationResetDTO
    {
        /// <summary>End of the value 'buskennung'.</summary>
        private int buskennung = 0;

        /// <summary>Gets or sets the 'Buskennung'.</summary>
        public int Buskennung { get { return buskennung; } set { buskennung = value; } }

        /// <summary>End of the value 'werkseinstellungLaden'.</summary>
        private bool werkseinstellungLaden = false;

        /// <summary>Gets or sets the 'WerkseinstellungLaden'.</summary>
        public bool WerkseinstellungLaden { get { return werkseinstellungLaden; } set { werkseinstellungLaden = value; } }

        /// <summary>End of the value 'startBusscan'.</summary>
        private bool startBusscan = false;

        /// <summary>Gets or sets the 'StartBusscan'.</summary>
        public bool StartBusscan { get { return startBusscan; } set { startBusscan = value; } }

        /// <summary>End of the value 'ipMode'.</summary>
        private int ipMode = 0;

        /// <summary>Gets or sets the 'IpMode'.</summary>
        public int IpMode { get { return ipMode; } set { ipMode = value; } }

        /// <summary>End of the value 'ipAddress'.</summary>
        private byte[] ipAddress = new byte[4] { 0, 0, 0, 0 };

        /// <summary>Gets or sets the 'IpAddress'.</summary>
        public byte[] IpAddress { get { return ipAddress; } set { ipAddress = value; } }

        /// <summary>End of the value 'subnet'.</summary>
        private byte[] subnet = new byte[4] { 0, 0, 0, 0 };

        /// <summary>Gets or sets the 'Subnet'.</summary>
        public byte[] Subnet { get { return subnet; } set { subnet = value; } }

        /// <summary>End of the value 'deviceName'.</summary>
        private string deviceName;

        /// <summary>Gets or sets the 'DeviceName'.</summary>
        public string DeviceName { get { return deviceName; } set { deviceName = value; } }

        /// <summary>End of the value 'ttl'.</summary>
        private int ttl = 0;

        /// <summary>Gets or sets the 'Ttl'.</summary>
        public int Ttl { get { return ttl; } set { ttl = value; } }

        /// <summary>End of the value 'portnumber'.</summary>
        private int portnumber = 0;

        /// <summary>Gets or sets the 'Portnumber'.</summary>
        public int Portnumber { get { return portnumber; } set { portnumber = value; } }

        /// <summary>End of the value 'macAddress'.</summary>
        private byte[] macAddress = new byte[6] { 0, 0, 0, 0, 0, 0 };

        /// <summary>Gets or sets the 'MacAddress'.</summary>
        public byte[] MacAddress { get { return macAddress; } set { macAddress = value; } }

        /// <summary>End of the value 'reset'.</summary>
        private bool reset = false;

        /// <summary>Gets or sets the 'Reset'.</summary>
        public bool Reset { get { return reset; } set { reset = value; } }
    }

    /// <summary>Description of SMSDestinationDTO.</summary>
    public class SMSDestinationDTO
    {
        /// <summary>End of the value 'enabledDestination'.</summary>
        private bool enabledDestination = false;

        /// <summary>Gets or sets the 'EnabledDestination'.</summary>
        public bool EnabledDestination { get { return enabledDestination; } set { enabledDestination = value; } }

        /// <summary>End of the value 'name'.</summary>
        private string name;

        /// <summary>Gets or sets the 'Name'.</summary>
        public string Name { get { return name; } set { name = value; } }

        /// <summary>End of the value 'callNumber'.</summary>
        private string callNumber;

        /// <summary>Gets or sets the 'CallNumber'.</summary>
        public string CallNumber { get { return callNumber; } set { callNumber = value; } }

        /// <summary>End of the value 'eMail'.</summary>
        private string eMail;

        /// <summary>Gets or sets the 'EMail'.</summary>
        public string EMail { get { return eMail; } set { eMail = value; } }

        /// <summary>End of the value 'enableCallNumber'.</summary>
        private bool enableCallNumber = false;

        /// <summary>Gets or sets the 'EnableCallNumber'.</summary>
        public bool EnableCallNumber { get { return enableCallNumber; } set { enableCallNumber = value; } }

        /// <summary>End of the value 'enableEMail'.</summary>
        private bool enableEMail = false;

        /// <summary>Gets or sets the 'EnableEMail'.</summary>
        public bool EnableEMail { get { return enableEMail; } set { enableEMail = value; } }

        /// <summary>End of the value 'entry1'.</summary>
        private bool entry1 = false;

        /// <summary>Gets or sets the 'Entry1'.</summary>
        public bool Entry1 { get { return entry1; } set { entry1 = value; } }

        /// <summary>End of the value 'entry2'.</summary>
        private bool entry2 = false;

        /// <summary>Gets or sets the 'Entry2'.</summary>
        public bool Entry2 { get { return entry2; } set { entry2 = value; } }

        /// <summary>End of the value 'entry3'.</summary>
        private bool entry3 = false;

        /// <summary>Gets or sets the 'Entry3'.</summary>
        public bool Entry3 { get { return entry3; } set { entry3 = value; } }

        /// <summary>End of the value 'busError'.</summary>
        private bool busError = false;

        /// <summary>Gets or sets the 'BusError'.</summary>
        public bool BusError { get { return busError; } set { busError = value; } }

        /// <summary>End of the value 'testMessage'.</summary>
        private bool testMessage = false;

        /// <summary>Gets or sets the 'TestMessage'.</summary>
        public bool TestMessage { get { return testMessage; } set { testMessage = value; } }

        /// <summary>End of the value 'protocol'.</summary>
        private bool protocol = false;

        /// <summary>Gets or sets the 'Protocol'.</summary>
        public bool Protocol { get { return protocol; } set { protocol = value; } }

        /// <summary>End of the value 'output2'.</summary>
        private bool output2 = false;

        /// <summary>Gets or sets the 'Output2'.</summary>
        public bool Output2 { get { return output2; } set { output2 = value; } }

        /// <summary>End of the value 'output1'.</summary>
        private bool output1 = false;

        /// <summary>Gets or sets the 'Output1'.</summary>
        public bool Output1 { get { return output1; } set { output1 = value; } }

        /// <summary>End of the value 'observeFunktion'.</summary>
        private bool observeFunktion = false;

        /// <summary>Gets or sets the 'ObserveFunktion'.</summary>
        public bool ObserveFunktion { get { return observeFunktion; } set { observeFunktion = value; } }

        /// <summary>End of the value 'cyclicMessage'.</summary>
        private bool cyclicMessage = false;

        /// <summary>Gets or sets the 'CyclicMessage'.</summary>
        public bool CyclicMessage { get { return cyclicMessage; } set { cyclicMessage = value; } }
    } // End of the class SMSDestinationDTO.

    /// <summary>Description of CoCoDTOObject.</summary>
    [XmlRoot("CoCoConfiguration")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1323:Dummyrule", Justification = "This is because of an obsolete style check in MS char rule")]
    [SuppressMessage("Microsoft.StyleCop.CSharp.DocumentationRules", "SA1117:Dummyrule", Justification = "This is because of an obsolete style check in MS char rule")]
    public class CoCoDTOObject
    {
        /// <summary>
        /// FileVersion is serialized like every other property. A file without this element loads
        /// as 1, because the initializer value stays in place.
        /// </summary>
        private int fileVersion = 1;

        /// <summary>Gets or sets the 'FileVersion'.</summary>
        public int FileVersion { get { return fileVersion; } set { fileVersion = value; } }

        /// <summary>Description of SMSConfig.</summary>
        public class SMSConfig
        {
            /// <summary>End of the value 'smsConfig'.</summary>
            private SMSConfigDTO smsConfig = new SMSConfigDTO();

            /// <summary>Gets or sets the 'SmsConfig'.</summary>
            public SMSConfigDTO SmsConfig { get { return smsConfig; } set { smsConfig = value; } }

            /// <summary>End of the value 'smsDestinations'.</summary>
            private List<SMSDestinationDTO> smsDestinations = new List<SMSDestinationDTO>();

            /// <summary>Gets or sets the 'SmsDestinations'.</summary>
            public List<SMSDestinationDTO> SmsDestinations { get { return smsDestinations; } set { smsDestinations = value; } }
        } // End of the class SMSConfig.

        /// <summary>End of the value 'sms'.</summary>
        private SMSConfig sms = new SMSConfig();

        /// <summary>Gets or sets the 'Sms'.</summary>
        public SMSConfig Sms { get { return sms; } set { sms = value; } }

        /// <summary>End of the value 'communicationReset'.</summary>
        private CommunicationResetDTO communicationReset = new CommunicationResetDTO();

        /// <summary>Gets or sets the 'CommunicationReset'.</summary>
        public CommunicationResetDTO CommunicationReset { get { return communicationReset; } set { communicationReset = value; } }

        /// <summary>End of the value 'entryDTOs'.</summary>
        private List<EntryDTO> entryDTOs = new List<EntryDTO>();

        /// <summary>Gets or sets the 'EntryDTOs'.</summary>
        public List<EntryDTO> EntryDTOs { get { return entryDTOs; } set { entryDTOs = value; } }

        /// <summary>End of the value 'outputDTOs'.</summary>
        private List<OutputDTO> outputDTOs = new List<OutputDTO>();

        /// <summary>Gets or sets the 'OutputDTOs'.</summary>
        public List<OutputDTO> OutputDTOs { get { return outputDTOs; } set { outputDTOs = value; } }

        /// <summary>End of the value 'eventStorageDTO'.</summary>
        private EventStorageDTO eventStorageDTO = new EventStorageDTO();

        /// <summary>Gets or sets the 'EventStorageDTO'.</summary>
        public EventStorageDTO EventStorageDTO { get { return eventStorageDTO; } set { eventStorageDTO = value; } }

        /// <summary>End of the value 'ewiListDTO'.</summary>
        private EWIListDTO ewiListDTO = new EWIListDTO();

        /// <summary>Gets or sets the 'EwiListDTO'.</summary>
        public EWIListDTO EwiListDTO { get { return ewiListDTO; } set { ewiListDTO = value; } }

        /// <summary>End of the value 'offlineLogParameterDTO'.</summary>
        private OfflineLogParameterDTO offlineLogParameterDTO = new OfflineLogParameterDTO();

        /// <summary>Gets or sets the 'OfflineLogParameterDTO'.</summary>
        public OfflineLogParameterDTO OfflineLogParameterDTO { get { return offlineLogParameterDTO; } set { offlineLogParameterDTO = value; } }

        /// <summary>Description of ReadFromFile.</summary>
        /// <param name="path">The path.</param>
        /// <returns>The CoCoDTOObject.</returns>
        public static CoCoDTOObject ReadFromFile(string path)
        {
            // The reader is opened before the try block. A missing file, a bad path or denied
            // access therefore throws straight to the caller. That error is neither logged nor
            // turned into a default object. StreamReader picks the encoding from a byte order mark
            // if there is one, and reads UTF-8 otherwise.
            TextReader reader = new StreamReader(path);

            // Only serializer construction and Deserialize are guarded. Opening the reader lies
            // outside this block.
            try
            {
                // A serializer built from the type alone is cached by the framework after the
                // first use, so creating one on every call does not regenerate the serialization
                // code each time.
                XmlSerializer deserializer = new XmlSerializer(typeof(CoCoDTOObject));
                // The file's root element must be CoCoConfiguration, as set by XmlRoot, or
                // Deserialize throws and the default object is returned. The serializer first
                // builds the object with its field initializers and then sets only the elements
                // present in the file. An element missing from an older file keeps its initializer
                // value, such as 0, false or an empty list. Every type reached from here needs a
                // public parameterless constructor and public read/write properties to take part.
                // Returning inside the try still runs the finally block, so the reader is closed
                // before the caller receives the object.
                return (CoCoDTOObject)deserializer.Deserialize(reader);
            }
            catch (Exception ex)
            {
                // Any exception from constructing the serializer or from deserializing is caught
                // here. It is logged together with the path and then swallowed.
                logger.Error("ReadFromFile:" + path, ex);
            }
            finally
            {
                // This runs on both the success and the failure path. The file is therefore
                // released whether or not the XML could be parsed.
                reader.Close();
            }

            // This is reached only when deserialization threw. The caller gets a fresh object with
            // every field initializer applied, for example FileVersion 1 and empty lists. That
            // result looks the same as a configuration that was simply empty, and only the log
            // shows the difference.
            return new CoCoDTOObject();
        }

        /// <summary>Description of WriteToFile.</summary>
        /// <param name="config">The config.</param>
        /// <param name="path">The path.</param>
        public static void WriteToFile(CoCoDTOObject config, string path)
        {
            // StreamWriter with only a path creates the file, or truncates it at once if it
            // exists, and writes UTF-8. The old content is gone before serialization starts.
            // Errors from opening, such as a bad path or denied access, throw to the caller
            // without being logged.
            TextWriter writer = new StreamWriter(path);

            // Only serializer construction and Serialize are guarded. Opening the writer lies
            // outside this block.
            try
            {
                // This serializer is built for the same type as the one in ReadFromFile. A file
                // written here therefore has the root element that ReadFromFile expects.
                XmlSerializer serializer = new XmlSerializer(typeof(CoCoDTOObject));
                // Only public read/write properties are written. The static logger is never part
                // of the output. Each list is written as a sequence of its items, in list order.
                serializer.Serialize(writer, config);
            }
            catch (Exception ex)
            {
                // The error is logged with the path and rethrown, so a caller can tell a failed
                // save from a successful one.
                logger.Error("WriteToFile:" + path, ex);
                throw;
            }
            finally
            {
                // This also runs after a serialization error, so the file is closed in both
                // cases. Close flushes the buffered text. Anything serialized before the failure still
                // reaches the disk, and the file can then hold an incomplete document that a later
                // ReadFromFile rejects.
                writer.Close();
            }
        }

        /// <summary>More of the value 'logger'.</summary>
        [XmlIgnoreAttribute()]
        private static ILog logger = LogManager.GetLogger(typeof(CoCoDTOObject));
    } // End of the class CoCoDTOObject.

    /// <summary>The Class OfflineLogParameterDTO.</summary>
    public class OfflineLogParameterDTO
    {
        /// <summary><c>version</c> is the version of the object.</summary>
        private int version = 1;

        /// <summary>Gets or sets the 'Version'.</summary>
        public int Version { get { return version; } set { version = value; } }        

        /// <summary><c>dlActive</c> </summary>
        private bool dlActive = false;

        /// <summary>Gets or sets the 'DlActive'.</summary>
        public bool DlActive { get { return dlActive; } set { dlActive = value; } }

        /// <summary><c>sampleRateSec</c> is the sample rate in seconds.</summary>
        private int sampleRateSec;

        /// <summary>Gets or sets the 'SampleRateSec'.</summary>
        public int SampleRateSec { get { return sampleRateSec; } set { sampleRateSec = value; } }
        
        /// <summary><c>ringbuffer</c> true if is a ringbuffer.</summary>
        private bool ringbuffer = false;

        /// <summary>Gets or sets the 'Ringbuffer'.</summary>
        public bool Ringbuffer { get { return ringbuffer; } set { ringbuffer = value; } }

        /// <summary><c>measurementId</c> is the measurement id.</summary>
        private int measurementId = 0;

        /// <summary>Gets or sets the 'MeasurementId'.</summary>
        public int MeasurementId { get { return measurementId; } set { measurementId = value; } }

        /// <summary><c>countValues</c> is count values.</summary>
        private int countValues = 0;

        /// <summary>Gets or sets the 'CountValues'.</summary>
        public int CountValues { get { return countValues; } set { countValues = value; } }

        /// <summary><c>startTime</c> is the starttime.</summary>
        private DateTime startTime;

        /// <summary>Gets or sets the 'CoCoSystemTime'.</summary>
        public DateTime CoCoSystemTime { get { return startTime; } set { startTime = value; } }

        /// <summary>
        /// This field is serialized through its property. When the file lacks the element, it stays
        /// 0.
        /// </summary>
        private int wait4StartMinutes = 0;

        /// <summary>Gets or sets the 'Wait4StartMinutes'.</summary>
        public int Wait4StartMinutes { get { return wait4StartMinutes; } set { wait4StartMinutes = value; } }

        /// <summary>
        /// This field is serialized through its property. When the file lacks the element, it stays
        /// 0.
        /// </summary>
        private int wait4StartHours = 0;

        /// <summary>Gets or sets the 'Wait4StartHours'.</summary>
        public int Wait4StartHours { get { return wait4StartHours; } set { wait4StartHours = value; } }

        /// <summary>
        /// This field is serialized through its property. When the file lacks the element, it stays
        /// false.
        /// </summary>
        private bool syncTime = false;

        /// <summary>Gets or sets the 'SyncTime'.</summary>
        public bool SyncTime { get { return syncTime; } set { syncTime = value; } }

        /// <summary><c>timeInterval</c> is the time interval in seconds.</summary>   
        private int timeInterval = 30;

        /// <summary><c>parameterList</c> is the parameter list to log.</summary>
        private List<LogParameterDTO> parameterList = new List<LogParameterDTO>();

        /// <summary>Gets or sets the 'ParameterList'.</summary>
        public List<LogParameterDTO> ParameterList { get { return parameterList; } set { parameterList = value; } }
    }
}
