/*
 * Converts a 16-bit or one-byte telegram value into a scaled decimal and back. The constructor
 * creates one read telegram from the template. ConvertToDisplayValue decodes the answer,
 * optionally as signed, then applies either the template's formula or division by Factor plus
 * Offset, rounded to DecimalPlaces. ConvertToBusValue does the reverse, rounds to a whole number
 * and writes two bytes into the same telegram.
 */
using System;
using Converter;
using ParameterDescriptors;
using ConverterTemplate;
using CommunicationService;
using CommunicationElsterDeclarations;

namespace Converter
{
    public class NumericConverter16: AbstractElsterValueConverter
    {
        private NumericConverter16Template converterTemplate;
        private NumericParameterDescriptor parameterDescriptor;
        private decimal? value = null;


        public NumericConverter16(String id, NumericParameterDescriptor parameterDescriptor, NumericConverter16Template converterTemplate,  HeatingCircuit? hc, int busId)
            :base(id)
        {
            this.converterTemplate = converterTemplate;
            this.parameterDescriptor = parameterDescriptor;
            this.HeatingCircuit = hc;

            Telegramm tgr = TelegramFactory.Create(converterTemplate.ExtendedTelegramNumber, converterTemplate.ModuleType,
                busId, TelegrType.Read, converterTemplate.TelegramNumber, converterTemplate.StorageAddress);

            // This is the only telegram; the Telegram property reads it back as index 0.
            TelegramList.Add(tgr);
    }

        public decimal Offset
        {
            get { return converterTemplate.Offset;  }
        }

        public bool IsSigned
        {
            get { return converterTemplate.IsSigned; }
        }

        
        public int DecimalPlaces
        {
            get{ return converterTemplate.DecimalPlaces; }
        }

        public TelegrammNumber? ExtendedTelegramNumber
        {
            get {return converterTemplate.ExtendedTelegramNumber; }
        }

        public decimal Factor
        {
            get { return converterTemplate.Factor; }
        }

        public bool IsChar
        {
            get { return converterTemplate.IsChar; }
        }

        public NumericConverter16Template.IFormulaFunction FormulaCalcBusValue
        {
            get { return converterTemplate.FormulaCalcBusValue;  }
        }

        public NumericConverter16Template.IFormulaFunction FormulaCalcDisplayValue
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

        private Telegramm Telegram
        {
            get { return TelegramList[0]; }
        }

        public override void ConvertToDisplayValue()
        {
            SetValueState();
            if (IsNull())
            {
                value = null;
            }
            else
            {
                byte[] buffer = Telegram.GetData();
                int rawValue = 0;

                if (IsChar)
                {
                    rawValue = buffer[0];
                }
                else
                {
                    // High byte first: bytes 0xFF 0x38 give 65336.
                    rawValue = buffer[0] * 256 + buffer[1];
                    if (this.IsSigned)
                    {
                        // The cast keeps the low 16 bits as two's complement, so 65336 becomes
                        // -200.
                        rawValue = (Int16)rawValue;
                    }
                }
                decimal result = new Decimal(0);
                if (FormulaCalcDisplayValue != null)
                {
                    // The formula receives the raw value and returns a double; when a formula is
                    // set, Factor and Offset are not used.
                    double doubleValue = FormulaCalcDisplayValue.Calculate(rawValue);
                    result = Convert.ToDecimal(doubleValue);
                }
                else
                {
                    // Example: raw -200 with Factor 10 and Offset 0 gives -20; a Factor of 0
                    // throws DivideByZeroException.
                    result = rawValue;
                    result /= Factor;
                    result += Offset;
                }
                // Midpoints round away from zero: with one place, 2.25 becomes 2.3 and -2.25
                // becomes -2.3.
                result = Math.Round(result, DecimalPlaces, MidpointRounding.AwayFromZero);
                value = result;
            }
        }

        

        public override void ConvertToBusValue()
        {
            // Value has to be set first; the service sets it from the DTO just before this call.
            if (Value == null)
            {
                throw new ConverterException("Wert ist nicht gesetzt");
            }

            decimal result = new Decimal(0);
            if( FormulaCalcBusValue != null)
            {
                // The decimal passes through its string form, with the current culture for both
                // formatting and parsing, to become the double the formula expects.
                double doubleValue = Double.Parse(Value.ToString());
                doubleValue = FormulaCalcBusValue.Calculate(doubleValue);
                result = Convert.ToDecimal(doubleValue);
            }
            else
            {
                // This reverses the display scaling: -20 with Offset 0 and Factor 10 gives -200.
                result = decimal.Parse(Value.ToString());
                result -= Offset;
                result *= Factor;
            }
            // The value is rounded to whole bus units: -200.5 becomes -201.
            result = Math.Round(result, 0, MidpointRounding.AwayFromZero);

            // ToInt32 throws OverflowException outside the int range; bits above the lowest 16 are
            // dropped by CreateBuffer.
            int intValue = decimal.ToInt32(result);
            Telegram.SetData(CreateBuffer(intValue));
        }

        private byte[] CreateBuffer(int value)
        {
            if (IsChar)
            {
                // Char parameters can't be written; this throws before any buffer is built.
                throw new NotImplementedException("Konvertierung in char noch nicht implementiert");
            }
            byte[] result;
            if (this.ExtendedTelegramNumber != null)
            {
                // An extended telegram carries two data bytes: its number takes the other two.
                result = new byte[2];
            }
            else
            {
                // Only the first two of these four bytes are filled; the others stay zero.
                result = new byte[4];
            }
            // High byte first: -200 gives 0xFF 0x38, which matches the decoding in
            // ConvertToDisplayValue.
            result[0] = (byte)((value >> 8) & 0xff);
            result[1] = (byte)(value & 0xff);
            return result;
        }

        public override String Dump()
        {
            Telegramm tgr = Telegram;
            // Produces one line with the id, telegram and receiver data, then the scaling settings
            // and template type.
            return String.Format("{0}:\t{1},\t{2}({3}):fac={4},os={5},sgn={6},dp={7},t={8}", ParameterDescriptor.Id, tgr.TelegrammNumber, tgr.EmpfModuleType, tgr.EmpfBuskennung, 
                    Factor,
                    Offset, 
                    IsSigned,
                    DecimalPlaces,
                    converterTemplate.Type);
        }
    }
}
