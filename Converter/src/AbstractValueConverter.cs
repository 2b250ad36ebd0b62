using System;
using System.Text;
using ConverterTemplate;
using ParameterDescriptors;
using CommonDTO;
using Utilities;

namespace Converter
{
    /// <summary>
    /// Base for all parameter converters. Value holds the scaled display value, ValueState whether
    /// the last bus answers were usable.
    /// </summary>
    public abstract class AbstractValueConverter
    {
        private String id;
        private ValueState valueState = ValueState.Valid;

        public AbstractValueConverter(String id)
        {
            this.id = id;
        }

        public String Id
        {
            get { return this.id; }            
        }

        public ValueState ValueState
        {
            get { return valueState; }
            set { valueState = value; }
        }

        /// <summary>
        /// Builds a fresh DTO for this converter's id and fills it from the current value.
        /// </summary>
        public ParameterValueDTO CreateParameterValueDTO()
        {
            ParameterValueDTO dto = new ParameterValueDTO(Id);
            UpdateParameterValueDTO(ref dto);
            return dto;
        }

        /// <summary>
        /// Liefert den skalierter (DisplayValue) angezeigten Wert. Der Typ entspricht spez. Subklasse
        /// </summary>
        public abstract Object Value { get; set; }

        /// <summary>
        /// Ermittlet aus den darunterliegenden Telegrammen den gültigen aktuell angezeigen Wert
        /// </summary>
        public abstract void ConvertToDisplayValue();

        /// <summary>
        /// Skaliert den Wert in den Wert, der über den Bus übertragen wird. Der zu übertragende Wert ist in
        /// den darunterliegenden Telegrammen enthalten.
        /// </summary>
        public abstract void ConvertToBusValue();

        /// <summary>
        /// Testet ob alle Telegramm Buffers mit 0x80 0x00  gefühlt sind
        /// </summary>
        public abstract bool IsNull();

        /// <summary>
        /// Object for debugging
        /// </summary>
        public abstract String Dump();
        /// <summary>
        /// Reference to a converter template
        /// </summary>
        public abstract ConverterBaseTemplate ConverterTemplate { get; }
        /// <summary>
        /// Referenze to a parameter descriptor
        /// </summary>
        public abstract AbstractParameterDescriptor ParameterDescriptor { get; }

        /// <summary>
        /// A null dto is replaced by a new one; since it is passed by ref, the caller receives that
        /// instance.
        /// </summary>
        public void UpdateParameterValueDTO(ref ParameterValueDTO dto)
        {
            if( dto == null )
            {
                dto = new ParameterValueDTO(Id);
            }
            object displayValue = this.Value;
            dto.Value = displayValue;
            dto.ValueState = this.ValueState;
            // The timestamp is taken at DTO fill time, not when the telegrams were answered.
            dto.Timestamp = DateTime.Now;
            dto.UnitConvertedValue = GetUnitConvertedValue(displayValue); 
        }

        /// <summary>
        /// Returns null unless the value is a decimal and the descriptor's unit has a mapped target
        /// unit. Boolean values are therefore never unit converted.
        /// </summary>
        private object GetUnitConvertedValue(object value)
        {
            object result = null;
            Declarations.Unit? fromUnit = this.ParameterDescriptor.Unit;
            // fromUnit.Value is only read when toUnit has a value, which relies on GetMappedUnit
            // returning null for a null source unit.
            Declarations.Unit? toUnit = Declarations.UnitUtil.GetMappedUnit(fromUnit, true);
            if (value!= null && typeof(decimal) == value.GetType() && toUnit.HasValue)
            {
                result = UnitConversion.Convert((decimal)value, fromUnit.Value, toUnit.Value);
            }
            return result;
        }
    }
}
