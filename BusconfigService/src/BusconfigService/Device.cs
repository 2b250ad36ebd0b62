/*
 * Models one physical device as a set of bus address infos plus the value converters built for it.
 * AddBusAddressInfo is the only code shown that changes the address list. It keeps each pair of
 * module type and bus id unique, adopts the latest software number and version, and re-sorts by
 * module type, then bus id, after each add. Most queries rely on that sorted, duplicate-free list.
 * GetBusId, for example, takes the first or last entry of a type as the lowest or highest bus id,
 * and EqualsBusAddress relies on the pairs being unique. The converter list is filled from outside
 * and searched by converter id.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Xml.Serialization;
using DeviceTemplate;
using CommunicationElsterDeclarations;
using Converter;
using log4net;

namespace BusconfigService
{
    public class Device
    {
        #region constructor

        /// <summary>
        /// Only the id is set; the template, software data and addresses are filled in later by the
        /// assembler and BusconfigServiceImpl.
        /// </summary>
        public Device(string id)
        {
            Id = id;
        }

        #endregion
        #region properties

        public DeviceTemplate.DeviceTemplate DeviceTemplate
        {
            get { return deviceTemplate; }
            set { deviceTemplate = value; }
        }

        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public List<AbstractElsterValueConverter> ConverterList
        {
            get { return converterList; }
            set { converterList = value; }
        }

        public int? SoftwareNumber
        {
            get { return softwareNumber; }
            set { softwareNumber = value; }
        }

        public int? SoftwareVersion
        {
            get { return softwareVersion; }
            set { softwareVersion = value; }
        }

        /// <summary>
        /// A second info with the same module type and bus id replaces the first and logs an error,
        /// so each pair occurs at most once.
        /// </summary>
        public void AddBusAddressInfo(BusAddressInfo address)
        {
            BusAddressInfo oldAddress;
            if ((oldAddress = GetBusAddressInfo(address.ModulType, address.BusId)) != null)
            {
                logger.Error(string.Format("{0} ({1}) wird überschrieben!",
                    address.ModulType, address.BusId));
                busAddressInfoList.Remove(oldAddress);
            }

            // A mismatch is only logged; the new info's value still overwrites the stored one, so
            // the device reports the software number of the last info added.
            if (softwareNumber != null && softwareNumber != address.SoftwareNumber)
            {
                logger.Error(string.Format("Softwarenummern {0} und {1} passen nicht!",
                    softwareNumber, address.SoftwareNumber));
            }
            softwareNumber = address.SoftwareNumber;

            if (softwareVersion != null && softwareVersion != address.SoftwareVersion)
            {
                logger.Error(string.Format("Softwareversionen {0} und {1} passen nicht!",
                    softwareVersion, address.SoftwareVersion));
            }
            
            softwareVersion = address.SoftwareVersion;

            busAddressInfoList.Add(address);
            // Re-sorting after every add keeps the list ordered for GetBusId,
            // GetBusAddressInfoList and the dumps.
            busAddressInfoList.Sort(new BusAddressInfoComparer());
        }

        /// <summary>
        /// Orders by module type first and bus id second, for example (switch module, 3) before
        /// (switch module, 5).
        /// </summary>
        private class BusAddressInfoComparer : Comparer<BusAddressInfo>
        {
            public override int Compare(BusAddressInfo lhs, BusAddressInfo rhs)
            {
                int result = lhs.ModulType.CompareTo(rhs.ModulType);
                if (result == 0)
                    result = lhs.BusId.CompareTo(rhs.BusId);
                return result;
            }
        }

        public List<BusAddressInfo> BusAddressInfoList
        {
            get { return busAddressInfoList; }
        }

        public BusAddressInfo GetBusAddressInfo(CommunicationElsterDeclarations.ModuleType modulType, int busId)
        {
            foreach (BusAddressInfo ad in busAddressInfoList)
            {
                if (ad.ModulType == modulType && ad.BusId == busId)
                {
                    return ad;
                }
            }
            return null;
        }

        public bool HasModuleOfType(CommunicationElsterDeclarations.ModuleType modulType)
        {
            foreach (BusAddressInfo ad in busAddressInfoList)
            {
                if (ad.ModulType == modulType)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Equal counts plus every own pair being found in the other device means both hold the
        /// same pairs, because AddBusAddressInfo keeps the pairs unique within each device. Other
        /// fields of the infos, such as software number, are not compared.
        /// </summary>
        public bool EqualsBusAddress(Device device)
        {
            if (busAddressInfoList.Count != device.BusAddressInfoList.Count)
            {
                return false;
            }

            foreach (BusAddressInfo info in busAddressInfoList)
            {
                if (device.GetBusAddressInfo(info.ModulType, info.BusId) == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// HC1 uses the lowest remote control bus id, else the first switch or mixer module, else
        /// 0. HC2 uses the highest remote control bus id, but only when there are at least two
        /// remote controls; other circuits give null. Example: remote controls at buses 1 and 3
        /// give HC1 = 1 and HC2 = 3; a single remote control at bus 2 gives HC1 = 2 and HC2 = null.
        /// </summary>
        public int? GetBusId(CommunicationElsterDeclarations.HeatingCircuit heatingCircuit)
        {
            List<BusAddressInfo> remoteControList = new List<BusAddressInfo>();
            List<BusAddressInfo> heatingGearList = new List<BusAddressInfo>();
            foreach (BusAddressInfo ai in busAddressInfoList)
            {
                if (ai.ModulType == CommunicationElsterDeclarations.ModuleType.TYPE_REMOTE_CONTROL)
                {
                    remoteControList.Add(ai);
                }
                if (ai.ModulType == CommunicationElsterDeclarations.ModuleType.TYPE_SWITCH_MODULE
                    || ai.ModulType == CommunicationElsterDeclarations.ModuleType.TYPE_MISCHER_MODULE)
                {
                    heatingGearList.Add(ai);
                }
            }

            int? result = null;
            // Since the list is sorted by module type first, "first" among switch and mixer
            // modules follows the type order before the bus id order.
            if (heatingCircuit == CommunicationElsterDeclarations.HeatingCircuit.HC1)
            {
                if (remoteControList.Count > 0)
                {
                    result = remoteControList[0].BusId;
                }
                else if (heatingGearList.Count > 0)
                {
                    result = heatingGearList[0].BusId;
                }
                else
                {
                    // Falls back to bus 0 even when the device has no matching module, so callers
                    // must still check that an address exists at that id.
                    result = 0;
                }
            }
            else if (heatingCircuit == CommunicationElsterDeclarations.HeatingCircuit.HC2)
            {
                if (remoteControList.Count > 1)
                {
                    result = remoteControList[remoteControList.Count - 1].BusId;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the distinct bus ids in ascending order; for example, addresses at buses 5, 2
        /// and 5 give [2, 5].
        /// </summary>
        public List<int> GetBusIds()
        {
            List<int> result = new List<int>();
            foreach (BusAddressInfo ai in busAddressInfoList)
            {
                if (!result.Contains(ai.BusId))
                {
                    result.Add(ai.BusId);
                }
            }
            result.Sort();
            return result;
        }

        /// <summary>
        /// True when any module of any type on this device uses the given bus id.
        /// </summary>
        public bool ControlId(int busId)
        {
            foreach (BusAddressInfo bai in BusAddressInfoList)
            {
                if (bai.BusId == busId)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resolves the circuit's bus id with GetBusId and checks for a TYPE_BEDIENMODUL entry at
        /// that id. For HC1 on a device with no remote control, switch or mixer module, bus 0 is
        /// checked.
        /// </summary>
        public bool BedienmodulAnswered(HeatingCircuit heatingCircuit)
        {
            int? busId = GetBusId(heatingCircuit);
            if (busId != null)
            {
                foreach (BusAddressInfo addressInfo in busAddressInfoList)
                {
                    if (addressInfo.BusId == busId
                        && addressInfo.ModulType == ModuleType.TYPE_BEDIENMODUL)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion
        #region methods

        /// <summary>
        /// Linear search by converter id; the first match wins and null is returned when no
        /// converter matches.
        /// </summary>
        public AbstractElsterValueConverter FindConverter(string converterId)
        {
            foreach (AbstractElsterValueConverter converter in converterList)
            {
                if (converter.Id == converterId)
                {
                    return converter;
                }
            }
            return null;
        }

        public AbstractElsterValueConverter GetConverter(string converterId)
        {
            AbstractElsterValueConverter converter = FindConverter(converterId);
            if (converter == null)
            {
                throw new ArgumentException(
                    string.Format("Es existiert kein Converter mit der Id '{0}'", converterId));
            }
            return converter;
        }

        /// <summary>
        /// Returns a new list in the device's sorted order; changing it does not change the device.
        /// </summary>
        internal List<BusAddressInfo> GetBusAddressInfoList(CommunicationElsterDeclarations.ModuleType moduleType)
        {
            List<BusAddressInfo> result = new List<BusAddressInfo>();
            foreach (BusAddressInfo info in busAddressInfoList)
            {
                if (info.ModulType == moduleType)
                {
                    result.Add(info);
                }
            }
            return result;
        }

        #endregion
        #region privat-methods

        static ILog logger = LogManager.GetLogger(typeof(Device));

        private string id;
        private int? softwareNumber;
        private int? softwareVersion;
        /// <summary>
        /// Filled from outside: BusconfigServiceImpl adds converters after the devices are
        /// assembled.
        /// </summary>
        private List<AbstractElsterValueConverter> converterList = new List<AbstractElsterValueConverter>();
        private List<BusAddressInfo> busAddressInfoList = new List<BusAddressInfo>();
        private DeviceTemplate.DeviceTemplate deviceTemplate;

        #endregion
    }
}
