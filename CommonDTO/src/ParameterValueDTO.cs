/*
 * Holds one timestamped parameter reading: its raw value, a separately stored unit-converted
 * value, the id of its converter, and a state saying whether the reading is usable. Every field is
 * a plain settable property.
 */
using System;
using System.Xml.Serialization;

namespace CommonDTO
{
    public enum ValueState
    {
        /// <summary>
        /// Listed first, this is 0 and so default(ValueState), which is why valueState is
        /// initialised to OK below.
        /// </summary>
        ConverterNotFound,
        OK,
        Error,
        // A value from an earlier reading: stale, but still plotted.
        Old,
        // The names the converters, the CoCo service and the protocol use.
        NotFound = ConverterNotFound,
        Valid = OK,
        VALUE_STATE_OK = OK,
        Update = OK,
        Invalid = Error
    }

    public class ParameterValueDTO
    {
        public const string DASHES = "---";

        private string converterId;

        private object value;

        private object unitConvertedValue;

        private DateTime timestamp;

        private ValueState valueState = ValueState.OK;

        public ParameterValueDTO()
        {

        }

        public ParameterValueDTO(string converterId)
        {
            this.converterId = converterId;
        }

        /// <summary>
        /// converterId and unitConvertedValue stay null here.
        /// </summary>
        public ParameterValueDTO(DateTime timestamp, object value, ValueState valueState)
        {
            this.timestamp = timestamp;
            this.value = value;
            this.valueState = valueState;
        }

        public DateTime Timestamp
        {
            get
            {
                return timestamp;
            }
            set
            {
                this.timestamp = value;
            }
        }

        public string ConverterId
        {
            get
            {
                return converterId;
            }
            set
            {
                this.converterId = value;
            }
        }

        public object Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }

        public ValueState ValueState
        {
            get
            {
                return valueState;
            }
            set
            {
                this.valueState = value;
            }
        }

        public object UnitConvertedValue
        {
            get { return unitConvertedValue; }
            set { unitConvertedValue = value; }
        }
    }
}
