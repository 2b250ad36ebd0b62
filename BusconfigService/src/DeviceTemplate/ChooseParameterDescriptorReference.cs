using System;
using System.Xml.Serialization;
using SystemConfigCommon;

namespace DeviceTemplate
{
    /// <summary>
    /// Picks a parameter reference depending on software number, version and configuration.
    /// </summary>
    public class ChooseParameterDescriptorReference :
        ChooseElement<ParameterDescriptorReference, ParameterCondition>
    {
        #region public

        /// <summary>
        /// Ermittelt unter Berücksichtigung der Conditions die passende ParameterDescriptorReference
        /// </summary>
        /// <param name="software">Softwarenummer und Version im Format 1.23</param>
        /// <param name="sn">Seriennummer</param>
        /// <param name="sv">Softwareversion</param>
        /// <param name="config">Konfigurationsparameter</param>
        /// <returns>passende ParameterDescriptorReference</returns>
        public ParameterDescriptorReference ChooseParameter(
                double software, int sn, int sv, int config)
        {
            // The default applies when no condition matches. Otherwise the first matching
            // condition in WhenList wins, so the list order sets the priority.
            ParameterDescriptorReference result = DefaultObject.Object;
            foreach (ChooseElementWhen<ParameterDescriptorReference, ParameterCondition> when in WhenList)
            {
                if (when.Condition.IsTrue(software, sn, sv, config))
                {
                    result = when.SelectObject;
                    break;
                }
            }
            return result;
        }

        #endregion
    }
}
