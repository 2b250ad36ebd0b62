/*
 * Describes a string-valued parameter with a list of Values and a DefaultValue; Values starts as
 * an empty array and DefaultValue as an empty string.
 */
namespace ParameterDescriptors
{
    using System;

    public class TextParameterDescriptor : AbstractParameterDescriptor
    {
        /// <summary>
        /// Starts empty, so Values returns null only if null is assigned.
        /// </summary>
        private string[] values = new string[0];
        private string defaultValue = "";

        public TextParameterDescriptor(string id, string name, bool isReadOnly, bool isExpertProtectable)
            : base(id, name, isReadOnly, isExpertProtectable)
        {
        }

        public string[] Values
        {
            get { return values; }
            set { values = value; }
        }

        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public override Type ValueType
        {
            get { return typeof(string); }
        }
    }
}
