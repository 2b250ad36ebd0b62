/*
 * Groups the infos that carry a valid module identification and a software number listed by the
 * template into one device per module identification. The device id is
 * "DeviceName-ModuleIdentification", so template "X" and identification 7 give "X-7". Each claimed
 * info is removed from remainingInfos so that callers can see what is left. The one-argument
 * override passes a fresh empty list, so there the removals have no effect.
 */
using System.Collections.Generic;
using DeviceTemplate;

namespace BusconfigService
{
    public class DeviceAssemblerModuleId : AbstractDeviceAssembler
	{
		public override List<Device> CreateDevices(DeviceTemplate.DeviceTemplate deviceTemplate, List<BusAddressInfo> infos)
		{
			return CreateDevices(deviceTemplate, infos, new List<BusAddressInfo>());
		}

		public static List<Device> CreateDevices(DeviceTemplate.DeviceTemplate deviceTemplate, List<BusAddressInfo> infos, List<BusAddressInfo> remainingInfos)
		{
			Dictionary<int, Device> deviceMap = new Dictionary<int, Device>();

			foreach (BusAddressInfo info in infos)
			{
				if (info.IsModuleIdentificationValid()
					&& deviceTemplate.SoftwareNumberList.Contains(info.SoftwareNumber))
				{
					Device device = null;
                    if (!deviceMap.TryGetValue(info.ModulIdentification, out device))
					{
						var id = string.Format("{0}-{1}", deviceTemplate.DeviceName, info.ModulIdentification);
						device = new Device(id);
                        deviceMap.Add(info.ModulIdentification, device);
					}
					// Infos with the same identification merge into one device; a repeated module
					// type and bus id there replaces the earlier info.
					device.AddBusAddressInfo(info);
					remainingInfos.Remove(info);
				}
			}

			return new List<Device>(deviceMap.Values);
        }
    }
}
