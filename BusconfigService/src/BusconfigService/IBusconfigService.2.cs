/*
 * Contract of the bus configuration service. It exposes the current device list and the CoCo info,
 * builds devices from bus address infos plus CoCo info, looks devices up by id and produces their
 * display texts.
 */
using System;
using System.Collections.Generic;
using Events;
using ParameterDescriptors;
using Utilities;
using ConverterTemplate;
using ModuleService;
using CommunicationElsterDeclarations;
using Declarations;
using DeviceTemplate;


namespace BusconfigService
{
    public interface IBusconfigService
    {
        List<Device> DeviceList { get; }

        CoCoInfo GetCoCoInfo();

        void CreateDevices(List<BusAddressInfo> addressInfoList, CoCoInfo coCoInfo);

        Device FindDeviceById(String deviceId);

        Device GetDeviceById(String deviceId);

        String GetDeviceDisplayText(Device device);
    }
}
