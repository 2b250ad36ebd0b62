using System.Xml.Serialization;

namespace DeviceTemplate
{
    /// <summary>
    /// Loads device templates and looks them up.
    /// </summary>
    public interface IDeviceTemplateService
    {
        #region methods

        /// <summary>
        /// Einlesen der DeviceTemplateConfig
        /// </summary>
        /// <param name="path">Dateipfad zur DeviceTemplateConfig</param>
        void ReadDeviceTemplateConfig(string path, bool useEncryption);

        /// <summary>
        /// Gibt das DeviceTemplate zurück, dass die angegebene Id hat
        /// </summary>
        /// <param name="deviceTemplateId">die gesuchte Id</param>
        /// <returns>gesuchtes DeviceTemplate oder null, wenn nicht gefunden</returns>
        DeviceTemplate FindDeviceTemplateById(string deviceTemplateId);

        /// <summary>
        /// Gibt nach Möglichkeit das DeviceTemplate zurück, dessen SoftwareNumberList
        /// softwareNumber enthält. Wird kein passendes DeviceTemplate gefunden, dann wird
        /// das erste DeviceTemplate zurückgegeben dessen SoftwareNumberList leer ist.
        /// </summary>
        /// <param name="softwareNumber">gesuchte Softwarenummer</param>
        /// <returns>passendes DeviceTemplate, genaugenommen eine Andwendungseinheit</returns>
        DeviceTemplate FindDeviceTemplateBySoftwareNumber(int softwareNumber);

        #endregion
        #region properties

        /// <summary>
        /// Gibt die DeviceTemplateconfig zurück.
        /// </summary>
        /// <returns>die DeviceTemplateconfig</returns>
        DeviceTemplateConfig DeviceTemplateConfig { get; }

        #endregion
    }
}
