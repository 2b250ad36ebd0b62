/*
 * Describes a two-state parameter whose ValueType is bool, with an optional default State and an
 * optional decimal GraphStateValue. CreateReadOnly builds a read-only, non-expert-protected
 * descriptor with no default. The id-and-name constructor sets only those two and leaves the flags
 * at the base defaults.
 */
namespace ParameterDescriptors
{
    using System;

    public class OnOffParameterDecsriptor : AbstractParameterDescriptor
    {
        public enum State
        {
            On,
            Off
        }

        /// <summary>
        /// Not set by any constructor; it is only assigned through GraphStateValue.
        /// </summary>
        private decimal? graphStateValue;
        private State? defaultValue;

        private OnOffParameterDecsriptor()
        {
        }

        public OnOffParameterDecsriptor(string id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        public OnOffParameterDecsriptor(string id, string name, bool isReadOnly, bool isExpertProtectable, State? defaultValue)
            : base(id, name, isReadOnly, isExpertProtectable)
        {
            this.defaultValue = defaultValue;
        }

        public static OnOffParameterDecsriptor CreateReadOnly(string id, string name)
        {
            return new OnOffParameterDecsriptor(id, name, true, false, null);
        }

        public decimal? GraphStateValue
        {
            get { return graphStateValue; }
            set { graphStateValue = value; }
        }

        public State? DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public override Type ValueType
        {
            get { return typeof(bool); }
        }
    }
}
