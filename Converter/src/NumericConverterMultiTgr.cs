/*
 * Builds one read-only decimal value from several telegrams. The constructor adds one read
 * telegram for each number in the template's list, in list order. ConvertToDisplayValue decodes
 * each answer as an unsigned 16-bit number into an array in that same order, hands the array to
 * the template's formula and rounds the result. ConvertToBusValue refuses to write.
 */
using System;
using System.Text;
using Converter;
using ParameterDescriptors;
using ConverterTemplate;
using Utilities;
using CommunicationService;
using CommunicationElsterDeclarations;

namespace Converter
{
    public class NumericConverterMultiTgr: AbstractElsterValueConverter
    {
        private NumericConverterMultiTgrTemplate converterTemplate;
        private NumericParameterDescriptor parameterDescriptor;
        private decimal? value = null;

        public NumericConverterMultiTgr(String id, NumericParameterDescriptor parameterDescriptor, NumericConverterMultiTgrTemplate converterTemplate,  HeatingCircuit? hc, int busId)
            :base(id)
        {
            this.converterTemplate = converterTemplate;
            this.parameterDescriptor = parameterDescriptor;
            this.HeatingCircuit = hc;
            
            foreach (TelegrammNumber tgrNr in converterTemplate.TelegramNumberList)
            {
                // Every telegram shares the module type, bus id, extended number and storage
                // address; only the telegram number differs.
                Telegramm tgr = TelegramFactory.Create(converterTemplate.ExtendedTelegramNumber, converterTemplate.ModuleType, busId, TelegrType.Read, tgrNr, converterTemplate.StorageAddress);
                TelegramList.Add(tgr);
            }
        }

        /// <summary>
        /// Nachkommastellen
        /// </summary>
        public int DecimalPlaces
        {
            get{ return converterTemplate.DecimalPlaces; }
        }

        public TelegrammNumber? ExtendedTelegramNumber
        {
            get {return converterTemplate.ExtendedTelegramNumber; }
        }

        public NumericConverterMultiTgrTemplate.IFormulaFunction FormulaCalcDisplayValue
        {
            get { return converterTemplate.FormulaCalcDisplayValue;  }
         }

        public override ConverterBaseTemplate ConverterTemplate
        {
            get { return converterTemplate; }
        }

        public override AbstractParameterDescriptor ParameterDescriptor
        {
            get { return parameterDescriptor;  }
        }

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
                        this.value = (decimal)value;
                }
                else
                {
                        this.value = null;
                }
            }
        }

        public override void ConvertToDisplayValue()
        {
            SetValueState();
            // This is true only when every telegram holds 0x80 0x00; if just some do, their raw
            // 32768 goes into the formula like any other value.
            if (IsNull())
            {
                value = null;
            }
            else
            {
                int[] buffer = new int[this.TelegramList.Count];
                int n = 0;
                byte[] data;
                foreach (Telegramm tgr in TelegramList)
                {
                    data = tgr.GetData();
                    // High byte first and unsigned; index n matches the position of that telegram
                    // number in TelegramNumberList.
                    buffer[n++] = (data[0] * 256 + data[1]); ;
                }
                decimal result = new Decimal(0);
                // Without a formula the result stays 0, not null, while the state still comes from
                // the answers.
                if (FormulaCalcDisplayValue != null)
                {
                    double doubleValue = FormulaCalcDisplayValue.Calculate(buffer);
                    result = Convert.ToDecimal(doubleValue);
                }
                result = Math.Round(result, DecimalPlaces, MidpointRounding.AwayFromZero);
                value = result;
            }
        }


        /// <summary>
        /// The service's WriteValue calls this before sending, so no telegram goes out for this
        /// converter.
        /// </summary>
        public override void ConvertToBusValue()
        {
            // ich kann nur Parameter lesen, nicht schreiben
            throw new NotSupportedException("NumericConverterMultiTgr kann nur Werte auslesen, nicht zurückschreiben");
        }

        public override String Dump()
        {
            StringBuilder sb = new StringBuilder();
            // Produces a header line with the id and decimal places, then one line for each
            // telegram.
            sb.AppendLine(String.Format("{0} dp={1}", ParameterDescriptor.Id, DecimalPlaces));
            foreach (Telegramm tgr in this.TelegramList)
            {
                sb.AppendLine(String.Format("\t{0},\t{1}({2})", tgr.TelegrammNumber, tgr.EmpfModuleType, tgr.EmpfBuskennung));
            }

            return sb.ToString();
        }
    }
}
