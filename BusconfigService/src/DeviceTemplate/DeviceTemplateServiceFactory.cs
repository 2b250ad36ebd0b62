/*
 * Holds one process-wide template service, created on first use of the class. Assigning a new
 * instance replaces it for all later callers.
 */
namespace DeviceTemplate
{
    public class DeviceTemplateServiceFactory
    {
        #region public static

        public static IDeviceTemplateService DeviceTemplateServiceInstance
        {
            get { return service; }
            set { service = value; }
        }

        #endregion
        #region privat static

        static DeviceTemplateServiceFactory()
        {
            service = new DeviceTemplateServiceImpl();
        }

        static IDeviceTemplateService service;

        #endregion
    }
}
