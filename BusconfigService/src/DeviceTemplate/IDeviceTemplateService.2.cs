/*
 * Contract for loading a device template configuration from a path, optionally encrypted. It also
 * looks templates up by id or software number and exposes the loaded configuration.
 */
using DeviceTemplate;
using System;


namespace DeviceTemplate
{
    public interface IDeviceTemplateService
    {
        void ReadDeviceTemplateConfig(String path, bool useEncryption);
        DeviceTemplate FindDeviceTemplateById(String deviceTemplateId);
        DeviceTemplate FindDeviceTemplateBySoftwareNumber(int softwareNumber);

        DeviceTemplateConfig DeviceTemplateConfig
        {
            get;
        }
    }
}
