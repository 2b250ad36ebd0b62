/*
 * Base type for strategies that group bus address infos into devices for one template.
 */
using System.Collections.Generic;
using DeviceTemplate;

namespace BusconfigService
{
    public abstract class AbstractDeviceAssembler
    {
		public abstract List<Device> CreateDevices(DeviceTemplate.DeviceTemplate deviceTemplate, List<BusAddressInfo> infos);
    }
}
