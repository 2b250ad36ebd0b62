/*
 * Turns a raw value string into typed objects for a ParameterValueDTO. CreateParameterValueDTO
 * sets the time and state, then delegates to ConvertStringToObject, which parses decimals and
 * booleans. For a decimal whose unit has a mapped unit, it also stores a unit-converted copy.
 * Unsupported types throw instead of returning null.
 */
using System;
using System.Text;
using CommonDTO;
using Declarations;
using Utilities;

namespace ServiceCommon
{
    public class ServiceCommon
    {
        /// <summary>
        /// Value and UnitConvertedValue stay null when valueStr is null or empty or valueType is null.
        /// </summary>
        public static ParameterValueDTO CreateParameterValueDTO(string valueStr, ValueState state, Type valueType, DateTime timestamp, Unit? unit)
        {
            ParameterValueDTO result = new ParameterValueDTO();
            result.Timestamp = timestamp;
            result.ValueState = state;
            object value = null;
            object unitConvertedValue = null;
            ConvertStringToObject(valueStr, valueType, unit, ref value, ref unitConvertedValue);
            result.Value = value;
            result.UnitConvertedValue = unitConvertedValue;

            return result;
        }


        public static void ConvertStringToObject(string valueStr, Type valueType, Unit? unit, ref object value, ref object unitConvertedValue)
        {
            if ((valueType != null) && (valueStr != null) && (valueStr.Length > 0))
            {
                if (typeof(decimal) == valueType)
                {
                    // Convert.ToDecimal parses with the current culture and throws FormatException
                    // for text it cannot read; value keeps this unconverted number even when a
                    // converted copy follows.
                    decimal newVal = Convert.ToDecimal(valueStr);
                    value = newVal;
                    Unit? mappedUnit = UnitUtil.GetMappedUnit(unit, true);
                    if (mappedUnit != null)
                    {
                        newVal = UnitConversion.Convert(newVal, (Unit)unit, (Unit)mappedUnit);
                        unitConvertedValue = newVal;
                    }

                }
                else if (typeof(Boolean) == valueType)
                {
                    // Convert.ToBoolean accepts only "True" or "False", ignoring case and
                    // surrounding spaces; text such as "1" throws FormatException.
                    value = Convert.ToBoolean(valueStr);
                }
                else
                {
                    throw new NotImplementedException(string.Format("Umwandlung für den Type {0} ist nicht implementiert", valueType));
                }
                
            }
        }
    }
}
