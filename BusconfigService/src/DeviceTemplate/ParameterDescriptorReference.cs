/*
 * Links a parameter descriptor id to a converter template id, both read from XML attributes.
 * BusconfigServiceImpl uses the pair to look up the descriptor and the converter template for each
 * template reference. The one-argument constructor leaves ConverterTemplateId null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace DeviceTemplate
{
    public class ParameterDescriptorReference
    {
        #region public

        /// <summary>
        /// This comparer is used for sorting.
        /// </summary>
        public class ParameterDescriptorIdComparer : IComparer<ParameterDescriptorReference>
        {
            /// <summary>
            /// Uses culture-sensitive string comparison of the descriptor ids; a null id on the
            /// left side throws NullReferenceException, while a null on the right sorts first.
            /// </summary>
            public int Compare(ParameterDescriptorReference lhs, ParameterDescriptorReference rhs)
            {
                return lhs.ParameterDescriptorId.CompareTo(rhs.ParameterDescriptorId);
                
            }
        }

        #endregion
        #region xmlattributes

        [XmlAttribute("ParameterDescriptorId")]
        public string ParameterDescriptorId
        {
            get { return parameterDescriptorId; }
            set { parameterDescriptorId = value; }
        }

        [XmlAttribute("ConverterTemplateId")]
        public string ConverterTemplateId
        {
            get { return converterTemplateId; }
            set { converterTemplateId = value; }
        }

        #endregion
        #region constructor

        /// <summary>
        /// used for xml-serialization
        /// </summary>
        private ParameterDescriptorReference() { }

        public ParameterDescriptorReference(string parameterDescriptorId, string converterTemplateId)
        {
            this.parameterDescriptorId = parameterDescriptorId;
            this.converterTemplateId = converterTemplateId;
        }

        public ParameterDescriptorReference(string parameterDescriptorId)
        {
            this.parameterDescriptorId = parameterDescriptorId;

        }

        #endregion
        #region private

        private string parameterDescriptorId;
        private string converterTemplateId;

        #endregion

    }
}
