/*
 * Turns one telegram from a heating controller into a yes/no value that can only be read. The
 * constructor builds a single read telegram from the template's numbers and the given bus id.
 * After that telegram has been sent and answered, ConvertToDisplayValue sets the value state from
 * the answer, reads one or two bytes, applies the optional bitmask and asks the template's
 * condition whether the state is on. ConvertToBusValue refuses to write.
 */
using System;
using Converter;
using ConverterTemplate;
using ParameterDescriptors;
using CommunicationService;
using CommunicationElsterDeclarations;


namespace Converter
{
    public class BinaryReadOnlyConverter: AbstractElsterValueConverter
    {
        private BinaryReadOnlyConverterTemplate converterTemplate;
        private OnOffParameterDecsriptor parameterDescriptor;
        private bool? value = null;

        public BinaryReadOnlyConverter(String id, OnOffParameterDecsriptor parameterDescriptor, BinaryReadOnlyConverterTemplate converterTemplate, HeatingCircuit? hc, int busId)
            :base(id)
        {
            this.converterTemplate = converterTemplate;
            this.parameterDescriptor = parameterDescriptor;
            this.HeatingCircuit = hc;
            
            // The telegram starts as a read telegram; GetReadTelegramms and GetWriteTelegramms on
            // the base class switch its type later.
            Telegramm tgr = TelegramFactory.Create(converterTemplate.ExtendedTelegramNumber, converterTemplate.ModuleType,
                busId, TelegrType.Read, converterTemplate.TelegramNumber, converterTemplate.StorageAddress);
            TelegramList.Add(tgr);
        }

        /// <summary>
        /// Liefert aus der Konfiguration eingelesenen optionalen ExtendedTelegramNumber zurück. 
        /// Falls keine ExtendedTelegrammNumber konfiguriert wurde, wird null zurückgeliefert.
        /// </summary>
        public TelegrammNumber? ExtendedTelegramNumber
        {
            get { return converterTemplate.ExtendedTelegramNumber; }
        }

        public override ConverterBaseTemplate ConverterTemplate
        {
            get { return converterTemplate; }
        }

        public override AbstractParameterDescriptor ParameterDescriptor
        {
            get { return parameterDescriptor;  }
        }

        public int? Bitmask
        {
            get { return converterTemplate.Bitmask; }
        }

        public bool IsChar
        {
            get { return converterTemplate.IsChar; }
        }

        public ICondition ConditionStateOn
        {
            get { return converterTemplate.ConditionStateOn; }
        }

        /// <summary>
        /// The constructor adds exactly one telegram, so index 0 is that telegram.
        /// </summary>
        private Telegramm Telegram
        {
            get { return TelegramList[0]; }
        }

        public override void ConvertToDisplayValue()
        {
            // The state is set before the null check, so a null reading still carries the Valid or
            // Invalid result of the answer check.
            SetValueState();
            if (IsNull())
            {
                // The bytes 0x80 0x00 mean no value, so the result is null rather than a false
                // state.
                value = null;
            }
            else
            {
                byte[] buffer = Telegram.GetData();
                int rawValue = 0;

                if (!IsChar)
                {
                    // High byte first: bytes 0x01 0x02 give 258.
                    rawValue = buffer[0] * 256 + buffer[1];
                }
                else 
                {
                    // A char value uses only the first byte; the second is ignored.
                    rawValue = buffer[0];
                }

                if (this.Bitmask != null)
                {
                    // Only the masked bits reach the condition: raw 0x0105 with mask 0x0004 gives
                    // 4, and with mask 0x0002 gives 0.
                    rawValue = rawValue & this.Bitmask.Value;
                }

                value = ConditionStateOn.IsStateOn(rawValue);
            }
        }


        public override void ConvertToBusValue()
        {
            // The service's WriteValue calls this before sending, so a write to this converter
            // stops here with an exception and no telegram goes out.
            throw new NotSupportedException("Die Übertragung zum Regler wird von diesem Converter nicht unterstützt");
        }

        /// <summary>
        /// JA/NEIN-Status
        /// </summary>
        public override Object Value
        {
            get
            {
                if (value == null)
                {
                        return null;
                }
                return this.value;
            }
            set
            {
                if (value != null)
                {
                        // A non-null input must be a boxed bool; any other type makes this cast
                        // throw InvalidCastException.
                        this.value = (bool)value;
                }
                else
                {
                        this.value = null;
                }
            }
        }


        public override String Dump()
        {
            Telegramm tgr = Telegram;
            // Produces one line with the descriptor id, telegram number, receiver module type and
            // bus id, template type and bitmask.
            return String.Format("{0}:\t{1},\t{2}({3}) t={4},bm={5}", ParameterDescriptor.Id, tgr.TelegrammNumber, tgr.EmpfModuleType, tgr.EmpfBuskennung,
                converterTemplate.Type,
                Bitmask
                );
        }
    }
}
