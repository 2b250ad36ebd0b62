/*
 * Describes a decimal-valued parameter with a minimum, a maximum, an optional default, an optional
 * turn-off value and a step size. Besides the full constructor, two factories build read-only,
 * non-expert-protected descriptors without a default. One is for temperatures with a given range,
 * the other for protocol values whose range is left at 0 to 0. A private parameterless constructor
 * and an id-only constructor leave the remaining fields at their initial values.
 */
namespace ParameterDescriptors
{
    using System;

    public class NumericParameterDescriptor : AbstractParameterDescriptor
    {
        private decimal minValue;
        private decimal maxValue;
        private decimal? defaultValue;
        private decimal? turnoffValue;
        /// <summary>
        /// Starts at 1, so descriptors not built through the full constructor step by whole units.
        /// </summary>
        private decimal stepsize = 1;

        private NumericParameterDescriptor()
        {
        }

        /// <summary>
        /// Sets only Id: min and max stay 0, the default and turn-off values stay null, the step
        /// stays 1, and the base flags keep their defaults (read-only true).
        /// </summary>
        public NumericParameterDescriptor(string parameterDescriptorId)
        {
            this.Id = parameterDescriptorId;
        }

        public NumericParameterDescriptor(string id, string name, bool isReadOnly, bool isExpertProtectable, 
            decimal minValue, decimal maxValue, decimal? defaultValue, 
            decimal stepSize, Declarations.Unit? unit)
            :base(id, name, isReadOnly, isExpertProtectable)
        {
            this.minValue = minValue;
            this.maxValue = maxValue;
            this.defaultValue = defaultValue;
            this.Stepsize = stepSize;
            this.Unit = unit;
        }


        /// <summary>
        /// Fixes isReadOnly to true and isExpertProtectable to false and passes a null default; the
        /// non-nullable unit is widened to Unit? for the constructor.
        /// </summary>
        public static NumericParameterDescriptor CreateReadOnlyTemperature(string id, string name, 
            decimal minValue, decimal maxValue,  decimal stepSize, Declarations.Unit unit)
        {
            return new NumericParameterDescriptor(id, name, true, false, minValue, maxValue, null, stepSize, unit);
        }

        /// <summary>
        /// Both MinValue and MaxValue are set to 0 here; a range has to be set afterwards through
        /// the properties.
        /// </summary>
        public static NumericParameterDescriptor CreateProtocolDescriptor(string id, string name, decimal stepSize, Declarations.Unit? unit)
        {
            return new NumericParameterDescriptor(id, name, true, false, 0, 0, null, stepSize, unit);
        }

        public decimal MinValue
        {
            get { return this.minValue; }
            set { this.minValue = value; }
        }


        public decimal MaxValue
        {
            get { return this.maxValue; }
            set { this.maxValue = value; }
        }


        public decimal? DefaultValue
        {
            get { return this.defaultValue; }
            set { this.defaultValue = value; }
        }


        /// <summary>
        /// No constructor assigns this, so it stays null unless set through this property or read
        /// from XML.
        /// </summary>
        public decimal? TurnoffValue
        {
            get { return this.turnoffValue; }
            set { this.turnoffValue = value; }
        }

        public decimal Stepsize
        {
            get { return stepsize; }
            set { stepsize = value; }
        }

        public override Type ValueType
        {
            get { return typeof(decimal); }
        }
    }
}
