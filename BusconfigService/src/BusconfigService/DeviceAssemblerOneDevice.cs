/*
 * Combines two grouping passes for one template. First, infos with a module identification become
 * devices through DeviceAssemblerModuleId, which removes them from a copy of the input. Every
 * leftover info whose software number the template lists is then put into a single device whose id
 * is just the template's device name. The returned list holds the identified devices first and
 * that single device last.
 */
using System.Collections.Generic;
using DeviceTemplate;

namespace BusconfigService
{
    public class DeviceAssemblerOneDevice : AbstractDeviceAssembler
    {
		public override List<Device> CreateDevices(DeviceTemplate.DeviceTemplate deviceTemplate, List<BusAddressInfo> infos)
        {
            List<BusAddressInfo> remainingInfos = new List<BusAddressInfo>(infos); 

            List<Device> devicesWithModuleId = DeviceAssemblerModuleId.CreateDevices(deviceTemplate, infos, remainingInfos);
            
            List<Device> devices = new List<Device>();
			Device device = null;
			foreach (BusAddressInfo info in remainingInfos)
			{
				if (deviceTemplate.SoftwareNumberList.Contains(info.SoftwareNumber))
                {
                    // The single device is created lazily, so no empty device appears when no
                    // leftover info matches.
                    if (device == null)
                    {
                        var id = string.Format("{0}", deviceTemplate.DeviceName);
                        device = new Device(id);
                        devices.Add(device);
                    }
                    device.AddBusAddressInfo(info);
                }
			}

			devicesWithModuleId.AddRange(devices);

			return devicesWithModuleId;
        }
    }
}
