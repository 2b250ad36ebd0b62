/*
 * Contract for building devices from bus address infos and looking them up afterwards. The device
 * list stays empty until CreateDevices has run.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Converter;

namespace BusconfigService
{
    using CommunicationElsterDeclarations;
    using DeviceTemplate;

    public interface IBusconfigService
    {
		List<Device> DeviceList { get; }

		CoCoInfo GetCoCoInfo();

		void CreateDevices(List<BusAddressInfo> addressInfoList, CoCoInfo coCoInfo);

		Device FindDeviceById(string deviceId);

		Device GetDeviceById(string deviceId);

		string GetDeviceDisplayText(Device device);
	}
}
