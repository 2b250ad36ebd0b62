/*
 * Thin wrapper that loads a DeviceTemplateConfig from a file and delegates lookups to it. Until
 * ReadDeviceTemplateConfig has been called, the config is null. The property then returns null,
 * and both find methods throw NullReferenceException.
 */
namespace DeviceTemplate
{
    public class DeviceTemplateServiceImpl : IDeviceTemplateService
    {
        #region public-methods

        public void ReadDeviceTemplateConfig(string path, bool useEncryption)
        {
            // Each call replaces the whole config; the path and encryption flag are passed through
            // unchanged.
            deviceTemplateConfig = DeviceTemplateConfig.ReadFromFile(path, useEncryption);
        }

        public DeviceTemplate FindDeviceTemplateById(string deviceTemplateId)
        {
            return deviceTemplateConfig.FindDeviceTemplateById(deviceTemplateId);
        }

        public DeviceTemplate FindDeviceTemplateBySoftwareNumber(int softwareNumber)
        {
            return deviceTemplateConfig.FindDeviceTemplateBySoftwareNumber(softwareNumber);
        }

        public DeviceTemplateConfig DeviceTemplateConfig
        {
            get
            {
                return deviceTemplateConfig;
            }
        }

        #endregion
        #region private

        DeviceTemplateConfig deviceTemplateConfig;

        #endregion
    }
}
