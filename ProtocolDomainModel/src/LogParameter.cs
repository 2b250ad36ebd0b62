using System;
using CommunicationElsterDeclarations;

namespace ProtocolDomainModel
{
    public class LogParameter
    {
        /// <summary>
        /// Defaults to an empty string rather than null so an unset descriptor id still compares
        /// and serializes as a value.
        /// </summary>
        private string parameterDescriptorId = "";
        private string converterTemplateId;
        private bool isGraphEnabled;
        /// <summary>
        /// Null means no graph state value has been set; zero is a real value and is kept distinct
        /// from null.
        /// </summary>
        private decimal? graphStateValue = null;
        /// <summary>
        /// Null when the device has a single module and no bus id applies.
        /// </summary>
        private int? moduleBusId;
        private HeatingCircuit? heatingCircuit;
        private string deviceId;
        private string deviceTemplateId;
        /// <summary>
        /// Position of this parameter in the log's parameter list; readings refer back to it
        /// through LogItem.ParameterIndex.
        /// </summary>
        private int index;

        /// <summary>
        /// An optional value for use with graphs.
        /// </summary>
        public Decimal? GraphStateValue
        {
            get { return graphStateValue; }
            set { graphStateValue = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public string DeviceTemplateId
        {
            get { return deviceTemplateId; }
            set { deviceTemplateId = value; }
        }

        public string DeviceId
        {
            get { return deviceId; }
            set { deviceId = value; }
        }

        public string ParameterDescriptorId
        {
            get { return parameterDescriptorId; }
            set { parameterDescriptorId = value; }
        }

        /// <summary>
        /// When this value is true, this parameter might be displayed in a graph.
        /// </summary>
        public bool IsGraphEnabled
        {
            get { return isGraphEnabled; }
            set { isGraphEnabled = value; }
        }

        /// <summary>
        /// Identifies the module in a multi-module device.
        /// </summary>
        public int? ModuleBusId
        {
            get { return moduleBusId; }
            set { moduleBusId = value; }
        }

        public HeatingCircuit? HeatingCircuit
        {
            get { return heatingCircuit; }
            set { heatingCircuit = value; }
        }

        /// <summary>
        /// A converter can be used to convert the values returned by the meter to different values.
        /// </summary>
        public string ConverterTemplateId
        {
            get { return converterTemplateId; }
            set { converterTemplateId = value; }
        }
    }

}
