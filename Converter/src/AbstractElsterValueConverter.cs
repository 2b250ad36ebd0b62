using System;
using System.Collections.Generic;
using CommunicationElsterDeclarations;
using CommunicationService;
using CommonDTO;


namespace Converter
{
    /// <summary>
    /// Base class for all converters that talk with Elster heatingcontrols
    /// </summary>
    public abstract class AbstractElsterValueConverter: AbstractValueConverter
    {
        /// <summary>
        /// List of telegrams
        /// </summary>
        private List<Telegramm> telegramms = new List<Telegramm>();

        /// <summary>
        /// Stored for identification only; nothing shown here uses it in the conversion.
        /// </summary>
        private HeatingCircuit? heatingCircuit = null;

        public AbstractElsterValueConverter(String id)
             :base(id)
        { }

        public HeatingCircuit? HeatingCircuit
        {
            get { return heatingCircuit; }
            set { heatingCircuit = value; }
        }

        /// <summary>
        /// Return module bus id of first telegram
        /// </summary>
        public int ModuleBusId
        {
            // Throws when no telegram has been added. Every shown subclass adds at least one in
            // its constructor.
            get
            {
                if (telegramms.Count <= 0)
                {
                    throw new ArgumentException("Es existiert kein Telegramm-Objekt"); ;
                }
                return telegramms[0].EmpfBuskennung;
            }
        }

        /// <summary>
        /// List of telegrams
        /// </summary>
        protected List<Telegramm> TelegramList
        {
            get { return telegramms; }
        }

        /// <summary>
        /// Sets all telegramms to read telegramms and returns list
        /// </summary>
        public List<Telegramm> GetReadTelegramms()
        {
            // Changes the type on the shared telegram objects in place and returns the internal
            // list, not a copy.
            foreach (Telegramm telegr in telegramms)
            {
                telegr.TelegrType = TelegrType.Read;
            }
            return telegramms;
        }


        /// <summary>
        /// Sets all telegramms to write telegramms and returns list        
        /// </summary>
        public List<Telegramm> GetWriteTelegramms()
        {
            foreach (Telegramm telegr in telegramms)
            {
                telegr.TelegrType = TelegrType.Write;
            }
            return telegramms;
        }

        /// <summary>
        /// Checks the answers of the telegramms; if an answer failed valueState will be ValueState.Invalid
        /// otherwise ValueState.Valid
        /// </summary>
        protected void SetValueState()
        {
            // One failed or unanswered telegram makes the whole value Invalid. An empty list
            // counts as Valid.
            foreach (Telegramm telegr in TelegramList)
            {
                if (telegr.IsError || !telegr.IsAnswer)
                {
                    ValueState = ValueState.Invalid;
                    return;
                }
            }
            ValueState = ValueState.Valid;
        }

        /// <summary>
        /// Checks if all telegramms contain null values
        /// </summary>
        /// <returns>true if all telegramms contain null values</returns>
        public override bool IsNull()
        {
            // Only the first two data bytes are compared, so each telegram's data must hold at
            // least two bytes.
            int nullValueCounter = 0;
            byte[] data;
            foreach (Telegramm tgr in TelegramList)
            {
                data = tgr.GetData();
                if (data[1] == 0 && data[0] == 0x80)
                {
                    nullValueCounter++;
                }
            }
            // With no telegrams this is true, because 0 equals 0.
            return (nullValueCounter == TelegramList.Count);
        }
    }
}
