/*
 * Builds devices for one template. It first hands all infos and a copied list to
 * DeviceAssemblerModuleId.CreateDevices. Then it walks the copy as that call left it and groups
 * every info whose software number belongs to the template into one Device per bus id.
 */
using System;
using System.Collections.Generic;

using DeviceTemplate;
using CommunicationElsterDeclarations;
using System.Xml.Serialization;

namespace BusconfigService
{
    public class DeviceAssemblerOneBusId : AbstractDeviceAssembler
    {

        public override List<Device> CreateDevices(DeviceTemplate.DeviceTemplate deviceTemplate, 
                                                   List<BusAddressInfo> infos)
        {
            // The copy is passed as the third argument and is the list walked below, so what the
            // module-id pass does to it decides which infos are grouped here.
            List<BusAddressInfo> clonedList = new List<BusAddressInfo>(infos);
            List<Device> returnList = DeviceAssemblerModuleId.CreateDevices(deviceTemplate, infos, clonedList);

            Dictionary<int, Device> busIdDeviceDict = new Dictionary<int, Device>();

            foreach (BusAddressInfo info in clonedList)
            {
                if (deviceTemplate.SoftwareNumberList.Contains(info.SoftwareNumber))
                {
                    Device device = null;
                    if (!busIdDeviceDict.TryGetValue(info.BusId, out device ))
                    {
                        // For a template named "Boiler" and bus id 3 the device is named
                        // "Boiler-3"; later infos with bus id 3 join that same device.
                        string name = String.Format("{0}-{1}", deviceTemplate.DeviceName, info.BusId);
                        device = new Device(name);
                        busIdDeviceDict.Add(info.BusId, device);
                    }
                    device.AddBusAddressInfo(info);
                }
            }
            // Devices from the module-id pass come first, followed by the bus-id devices in
            // dictionary order.
            returnList.AddRange(busIdDeviceDict.Values);
            return returnList;            

        }
        
    }
}
