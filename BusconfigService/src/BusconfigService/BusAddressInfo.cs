/*
 * Holds the identity of one bus module (module type, bus id, identification, configuration,
 * software number and version) together with a map from telegram number to a data value. The
 * constructor sets all identity fields, and after that only Configuration can change. Telegram
 * data is added once per telegram number and read back by number. HasTelegrData lets callers check
 * before reading, because GetTelegrData throws on a missing number. AsString renders the identity
 * and all telegram entries for logs or display.
 */
using System;
using CommunicationElsterDeclarations;
using System.Collections.Generic;
using System.Text;

namespace BusconfigService
{

 

    public class BusAddressInfo
    {
	    public BusAddressInfo(
            ModuleType modulType,
		    int busk,
		    int modulIdentification,
		    int configuration,
		    int softwareNumber,
		    int softwareVersion)
	    {
		    m_modulType = modulType;
		    m_busk = busk;
		    m_modulIdentification = modulIdentification;
		    m_configuration = configuration;
		    m_softwareNumber = softwareNumber;
		    m_softwareVersion = softwareVersion;
	    }
   
        /// <summary>
        /// Leaves the field defaults in place: module type eNoModule, configuration 0, and -1 for
        /// bus id, identification, software number and version.
        /// </summary>
        private BusAddressInfo()
        { 
        }
        


        public ModuleType ModulType
        {
            get { return m_modulType; }
        }

        /// <summary>
        /// Exposes m_busk, the bus address that EqualsBusAddress and the device assemblers and
        /// formatters group on.
        /// </summary>
        public int BusId
        {
            get { return m_busk; }
        }

        public int ModulIdentification
        {
            get { return m_modulIdentification; }
        }

        public int Configuration
        {
            get { return m_configuration; }
            set { m_configuration = value; }
        }

        public int SoftwareNumber
        {
            get { return m_softwareNumber; }
        }

        public int SoftwareVersion
        {
            get { return m_softwareVersion; }
        }

        public string AsString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The identity part reads like "eX:Busk:3,ModId:-1,Conf:0,SNr:12,SVer:2", with the
            // enum name printed for the module type.
            stringBuilder.Append(String.Format("{0}:Busk:{1},ModId:{2},Conf:{3},SNr:{4},SVer:{5}", this.m_modulType, this.m_busk, this.m_modulIdentification, this.m_configuration, this.m_softwareNumber, this.m_softwareVersion));
            foreach (KeyValuePair<TelegrammNumber, int> telegrData in this.m_telegrData)
            {
                // Values are written in uppercase hex, so a value of 31 appends ", (ID:<number>,
                // Data:0x1F)"; the order follows dictionary enumeration.
                stringBuilder.Append(String.Format(", (ID:{0}, Data:0x{1:X})", telegrData.Key, telegrData.Value));
            }
            return stringBuilder.ToString();
        }


        private int m_configuration;
        private ModuleType m_modulType = ModuleType.eNoModule;
        private int m_busk = -1;
        private int m_modulIdentification = -1;
        private int m_softwareNumber = -1;
        private int m_softwareVersion = -1;

        /// <summary>
        /// Keys are unique per instance, because AddTelegrData refuses duplicates instead of
        /// overwriting them.
        /// </summary>
        private Dictionary<TelegrammNumber, int> m_telegrData = new Dictionary<TelegrammNumber, int>();

        /// <summary>
        /// Two infos count as the same bus address when module type and bus id match;
        /// identification, configuration, software data and telegram data are ignored. A null
        /// argument throws NullReferenceException.
        /// </summary>
        public bool EqualsBusAddress(BusAddressInfo info)
        {
            if (this.m_modulType != info.m_modulType)
            {
                return false;
            }
            if (this.m_busk != info.m_busk)
            {
                return false;
            }
   
            
            return true;
        }


 
        public bool IsModuleIdentificationValid()
        {
            // -1 is the value a parameterless instance starts with; a caller can also pass -1 to
            // the public constructor to mark the id as unknown.
            return (m_modulIdentification != -1);
        }
        
        public void AddTelegrData(TelegrammNumber telegrId, int telegrData)
        {
            // A second value for the same telegram number throws ArgumentException and leaves the
            // first value in place.
            if (m_telegrData.ContainsKey(telegrId))
            {
                throw new System.ArgumentException(string.Format("Die Telegrammnummer '{0}' befindet sich bereits in den Telegrammdaten", telegrId));
            }
            m_telegrData.Add(telegrId, telegrData);
        }

        public int GetTelegrData(TelegrammNumber telegrId)
        {
            int telegrData = 0;
            // A missing number throws ArgumentException rather than returning 0, so check with
            // HasTelegrData first when the entry may be absent.
            if (!m_telegrData.TryGetValue(telegrId, out telegrData))
            {
         
                throw new System.ArgumentException(string.Format("Die Telegrammnummer '{0}' befindet sich nicht in den Telegrammdaten", telegrId));
            }
            return telegrData;
        }

        public bool HasTelegrData(TelegrammNumber telegrId)
        {
            return m_telegrData.ContainsKey(telegrId);
        }

    }
}
