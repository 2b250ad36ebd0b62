/*
 * Builds a device label from the template's device name and the smallest bus id among the device's
 * addresses. For example, ids 5, 2, 5 give "Name <2>", and a device with no addresses gives just
 * the name.
 */
using System;
using System.Collections.Generic;

namespace BusconfigService
{
    public class DeviceDisplayTextMinBusIdFormatter : AbstractDeviceDisplaytextFormatter
    {
        public override string GetDisplayText(Device device, List<Device> alldevices)
        {
            List<int> busIdList = new List<int>();
            foreach (BusAddressInfo busAddress in device.BusAddressInfoList)
            {
                if (!busIdList.Contains(busAddress.BusId))
                {
                    busIdList.Add(busAddress.BusId);
                }
            }
            // Sorting puts the minimum at index 0; the distinct filter above does not affect which
            // id is chosen.
            busIdList.Sort();
            if (busIdList.Count > 0)
            {
                return String.Format("{0} <{1}>", device.DeviceTemplate.GetDeviceName(), busIdList[0]);
            }
            else
            {
                return device.DeviceTemplate.GetDeviceName();
            }

        }
    }
}
