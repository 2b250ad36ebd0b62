using System;
using System.Collections.Generic;
using System.Text;
using BusconfigService;
using CoCoDevice;
using Converter;
using log4net;

namespace Startup
{
	/// <summary>
	/// Attaches the device stand-in to the telegram service, reads the bus
	/// from it and makes the devices (and with them the converters of the ConverterService).
	/// </summary>
	public class BusScan
	{
		static ILog log = LogManager.GetLogger(typeof(BusScan));

		public static StandIn AttachStandInAndCreateDevices()
		{
			StandIn device = StandIn.Attach();
			CreateDevices(device);
			return device;
		}

		/// <summary>
		/// Reads the module list and the CoCo's numbers from the device, calls CreateDevices and
		/// logs what was made.
		/// </summary>
		public static List<Device> CreateDevices(StandIn device)
		{
			List<BusAddressInfo> modules = device.ScanBus();
			CoCoInfo cocoInfo = device.CoCoInfo;
			log.InfoFormat("bus scan: {0} modules, CoCo type {1}, software {2}.{3}", modules.Count, cocoInfo.CocoType, cocoInfo.Softwarenumber, cocoInfo.Softwareversion);

			IBusconfigService busconfig = BusconfigServiceFactory.BusconfigServiceInstance;
			busconfig.CreateDevices(modules, cocoInfo);

			List<Device> devices = busconfig.DeviceList;
			log.InfoFormat("{0} devices made from the bus", devices.Count);
			foreach (Device d in devices)
			{
				StringBuilder sb = new StringBuilder();
				foreach (AbstractElsterValueConverter converter in d.ConverterList)
				{
					sb.Append(' ').Append(converter.Id);
				}
				log.InfoFormat("device '{0}' (Id {1}, software {2}.{3}), {4} converters:{5}", busconfig.GetDeviceDisplayText(d), d.Id,
					d.SoftwareNumber, d.SoftwareVersion, d.ConverterList.Count, sb);
			}
			return devices;
		}
	}
}
