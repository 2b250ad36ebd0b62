/*
 * Groups the infos whose software number the template lists and whose TELEGR_ID telegram value
 * equals DeviceId into one device per bus id. The device id is "DeviceName-BusId", so bus 4 gives
 * "X-4". Infos without TELEGR_ID data, or with a different value, are ignored. Several module
 * types reported at the same bus id end up in the same device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DeviceTemplate;

namespace BusconfigService
{
    using CommunicationElsterDeclarations;
    using System.Xml.Serialization;

	public class DeviceAssemblerRxx : AbstractDeviceAssembler
    {
		/// <summary>
		/// Read from the XML attribute of the same name; it defaults to 0 when the attribute is
		/// absent.
		/// </summary>
		[XmlAttribute("DeviceId")]
		public int DeviceId { get; set; }

		public override List<Device> CreateDevices(DeviceTemplate.DeviceTemplate deviceTemplate, List<BusAddressInfo> infos)
        {
            Dictionary<int, Device> deviceMap = new Dictionary<int, Device>();

            foreach (BusAddressInfo info in infos)
			{
				if (deviceTemplate.SoftwareNumberList.Contains(info.SoftwareNumber)
					&& info.HasTelegrData(TelegrammNumber.TELEGR_ID))
				{
					int deviceId = info.GetTelegrData(TelegrammNumber.TELEGR_ID);
					if (deviceId == this.DeviceId)
					{
						Device device = null;
						if (!deviceMap.TryGetValue(info.BusId, out device))
						{
							string id = string.Format("{0}-{1}", deviceTemplate.DeviceName, info.BusId);
							device = new Device(id);
							deviceMap.Add(info.BusId, device);
						}
						device.AddBusAddressInfo(info);
					}
				}
			}
			
            return new List<Device>(deviceMap.Values);
        }
	}


}
