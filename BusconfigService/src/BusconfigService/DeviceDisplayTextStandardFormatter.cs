/*
 * Defines the display-text formatter base and the standard formatter. The standard formatter
 * writes the template's device name, a space, then each distinct bus id of the device's non-pump
 * modules in ascending order, each one in angle brackets. Pump bus ids are used only when no other
 * module supplies one.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace BusconfigService
{
    public abstract class AbstractDeviceDisplaytextFormatter
    {
        public abstract string GetDisplayText(Device device, List<Device> alldevices);
    }

    public class DeviceDisplayTextStandardFormatter : AbstractDeviceDisplaytextFormatter
    {
        public override string GetDisplayText(Device device, List<Device> alldevices)
        {
            List<int> busIdList = new List<int>();
            List<BusAddressInfo> pumpList = new List<BusAddressInfo>();

            // gibt es bereits eine BusId 
            // der BusId der Pumpen wird ignoriert
            foreach (BusAddressInfo busAddress in device.BusAddressInfoList)
            {
                // Modules of type eSbmPUMP and eMonoBaLaPumpe are set aside, so their bus ids
                // never appear next to the ids of other modules.
                if((busAddress.ModulType == CommunicationElsterDeclarations.ModuleType.eSbmPUMP)
                    || ((busAddress.ModulType == CommunicationElsterDeclarations.ModuleType.eMonoBaLaPumpe)))
                {
                    pumpList.Add(busAddress);
                }
                else if (!busIdList.Contains(busAddress.BusId))
                {
                    busIdList.Add(busAddress.BusId);
                }
            }
            busIdList.Sort();

            StringBuilder sb = new StringBuilder(device.DeviceTemplate.GetDeviceName());
            // The space is appended even when no id follows, so a device with no addresses yields
            // the name plus a trailing space.
            sb.Append(" ");

            // wenn keine BusId aber eine Pumpe existiert, wird die BusId der ersten Pumpe verwendet
            if(busIdList.Count == 0 && pumpList.Count > 0)
            {
                sb.Append("<"+pumpList[0].BusId.ToString()+">");
            }

            foreach (int busId in busIdList)
            {
                sb.Append(String.Format("<{0}>", busId));
            }

            return sb.ToString();
        }
    }
}
