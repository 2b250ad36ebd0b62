/*
 * Holds the current device list and offers lookups, display text and debug dumps over it. The list
 * starts empty and is replaced as a whole through DeviceList. The setter stores the caller's list
 * reference, so later changes to that list show here too. Display text is delegated to each
 * device's template formatter, which also receives the whole list. A device must therefore have
 * its DeviceTemplate set before any display or dump method is called on it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using Converter;
using CommunicationElsterDeclarations;
using log4net;

namespace BusconfigService
{
    using DeviceTemplate;

    public class Busconfig
    {
        #region public-methods

        public List<Device> DeviceList
        {
            get { return deviceList; }
            set { deviceList = value; }
        }

        /// <summary>
        /// All summary lines are logged first and all full configurations after them, so a long
        /// dump never splits the short overview.
        /// </summary>
        public void DumpDeviceList()
        {
            foreach (Device d in deviceList)
            {
                logger.Debug(GetDeviceString(d));
            }

            foreach (Device d in deviceList)
            {
                logger.Debug(DumpDeviceConfiguration(d));
            }
        }

        /// <summary>
        /// Produces "display : number.version Id=id", for example "Boiler : 123.4 Id=X-7"; a null
        /// software number or version prints as empty.
        /// </summary>
        string GetDeviceString(Device d)
        {
            return string.Format("{0} : {1}.{2} Id={3}",
                GetDeviceDisplayText(d), d.SoftwareNumber, d.SoftwareVersion, d.Id);
        }

        /// <summary>
        /// Lists the bus addresses in the device's sorted order, then each converter's own dump,
        /// framed by header and footer lines.
        /// </summary>
        public string DumpDeviceConfiguration(Device d)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine();
            sb.AppendLine(string.Format("=== Device-Configuration {0} ===", GetDeviceString(d)));
            foreach (BusAddressInfo ba in d.BusAddressInfoList)
            {
                sb.AppendLine(ba.AsString());
            }

            sb.AppendLine("Converter-List:");
            foreach (AbstractValueConverter c in d.ConverterList)
            {
                sb.AppendLine(c.Dump());
            }
            sb.AppendLine("============================");

            return sb.ToString();
        }

        /// <summary>
        /// Linear search with ordinal string equality; the first match wins and null is returned
        /// when nothing matches, including for a null id on an empty list.
        /// </summary>
        public Device FindDeviceById(string deviceId)
        {
            foreach (Device device in deviceList)
            {
                if (device.Id == deviceId)
                {
                    return device;
                }
            }
            return null;
        }

        /// <summary>
        /// Throwing variant of FindDeviceById for callers that treat a missing device as an error.
        /// </summary>
        public Device GetDeviceById(string deviceId)
        {
            Device device = FindDeviceById(deviceId);
            if (device == null)
            {
                throw new ArgumentException(string.Format("Device not found Id={0}", deviceId));
            }
            return device;
        }

        public string GetDeviceDisplayText(Device device)
        {
            return device.DeviceTemplate.DisplayTextFormatter.GetDisplayText(device, deviceList);
        }

        #endregion
        #region private-properties

        /// <summary>
        /// Starts empty, so lookups before the first assignment find nothing rather than failing.
        /// </summary>
        List<Device> deviceList = new List<Device>();

        #endregion
        #region private-methods

        static ILog logger = LogManager.GetLogger(typeof(Busconfig));

        #endregion
    }
}
