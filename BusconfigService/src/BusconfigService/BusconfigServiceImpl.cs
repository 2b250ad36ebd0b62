/*
 * Builds the device model from the bus address infos found on the bus and wires each device to its
 * value converters. CreateDevices runs every device template's assembler on the full info list and
 * stamps the template onto each resulting device. It then checks how many devices claimed each
 * info, stores the list in the shared Busconfig and creates converters from each template's
 * parameter references. Finally it hands all converters to the global converter service and logs a
 * dump. The template, parameter, converter template and converter services are all reached through
 * static factories, so they must be set up before CreateDevices runs. Lookups and display text
 * delegate to the Busconfig instance, which CreateDevices replaces on every call.
 */
using System;
using System.Collections.Generic;
using log4net;
using Converter;
using CommunicationElsterDeclarations;
using DeviceTemplate;

namespace BusconfigService
{
    public class BusconfigServiceImpl : IBusconfigService
    {
		/// <summary>
		/// Shared store of the current device list; it stays empty until CreateDevices has run.
		/// </summary>
		private Busconfig busconfig = new Busconfig();
        /// <summary>
        /// Replaced by the instance passed to CreateDevices; before that call, GetCoCoInfo returns
        /// this default object.
        /// </summary>
        private CoCoInfo coCoInfo = new CoCoInfo();

        #region public-methods

		public List<Device> DeviceList
        {
			get { return busconfig.DeviceList; }
        }

        public CoCoInfo GetCoCoInfo()
        {
            return coCoInfo;
        }

        /// <summary>
        /// Needs DeviceTemplateConfig already read, because its template array is dereferenced
        /// here. Any NotSupportedException or cast failure raised while converters are built
        /// propagates out of this method after the device list has already been stored.
        /// </summary>
        public void CreateDevices(List<BusAddressInfo> addressInfoList, CoCoInfo coCoInfo)
		{
            this.coCoInfo = coCoInfo;

            List<Device> deviceList = new List<Device>();
            
            IDeviceTemplateService service = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance;
            DeviceTemplate.DeviceTemplate[] deviceTemplates = service.DeviceTemplateConfig.DeviceTemplateSortedArray;
            // Every assembler receives the complete info list, so two templates can both claim the
            // same info; the check below reports this.
            foreach (DeviceTemplate.DeviceTemplate deviceTemplate in deviceTemplates)
            {
                AbstractDeviceAssembler deviceAssembler = deviceTemplate.DeviceAssembler;
                // Templates without an assembler contribute no devices.
                if (deviceAssembler != null)
                {
                    List<Device> devices = deviceAssembler.CreateDevices(deviceTemplate, addressInfoList);
                    foreach (Device device in devices)
                    {
                        // Must happen before InitializeConverter and DumpDeviceList, since both
                        // read device.DeviceTemplate.
                        device.DeviceTemplate = deviceTemplate;
                    }
                    deviceList.AddRange(devices);
                }
            }

            int count;
			// For each input info, counts how often it appears across all devices using Equals.
			// Zero means no template claimed it and is logged as an error; two or more means
			// several devices share it and is logged as a warning. Neither case stops device
			// creation.
			foreach (BusAddressInfo bai in addressInfoList)
			{
				count = 0;
				foreach (Device device in deviceList)
                {
                    foreach (BusAddressInfo info in device.BusAddressInfoList)
                    {
                        if (info.Equals(bai))
                        {
                            count++;
                        }
                    }
                }
				if (count == 0)
				{
					logger.ErrorFormat("BusAddressInfo konnte nicht zugeordnet werden:{0}", bai.AsString());
				}
				if (count > 1)
				{
					logger.WarnFormat("BusAddressInfo in mehr als einem Gerät zugeordnet:{0}", bai.AsString());
				}
			}

            // Stored before converters are built, so the list is already visible through lookups
            // while converters are added to its devices.
            busconfig.DeviceList = deviceList;

			InitializeConverter(deviceList);
			
            // Runs last so that the dump includes the converters just created.
            busconfig.DumpDeviceList();

        }


		public Device FindDeviceById(string deviceId)
		{
			return busconfig.FindDeviceById(deviceId);
		}

		public Device GetDeviceById(string deviceId)
		{
			return busconfig.GetDeviceById(deviceId);
		}

		public string GetDeviceDisplayText(Device device)
		{
			return device.DeviceTemplate.DisplayTextFormatter.GetDisplayText(device, DeviceList);
		}

        #endregion
        #region private-methods

        static ILog logger = LogManager.GetLogger(typeof(BusconfigServiceImpl));

        /// <summary>
        /// For each device, each parameter reference of its template is resolved to a descriptor
        /// and a converter template; if either is missing, an error is logged and the reference is
        /// skipped. A fixed ModuleBusId yields one converter, and only when the device has that
        /// module type at that bus id. Otherwise a non-empty heating circuit list yields one
        /// converter per circuit whose bus id resolves. With neither, one converter is made per bus
        /// address of the template's module type.
        /// </summary>
        private void InitializeConverter(List<Device> deviceList)
		{
			IDeviceTemplateService deviceTemplateService = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance;
			ParameterServiceInterface.IParameterService parameterService = ParameterServiceInterface.ParameterServiceFactory.ParameterServiceInstance;
			ConverterTemplate.IConverterTemplateService converterTemplateService = ConverterTemplate.ConverterTemplateServiceFactory.ConverterTemplateServiceInstance;

			foreach (Device device in deviceList)
			{
				DeviceTemplate.DeviceTemplate deviceTemplate = device.DeviceTemplate;
				
				foreach (ParameterDescriptorReference reference in deviceTemplate.ParameterReferenceArray)
				{
					ParameterDescriptors.AbstractParameterDescriptor paramDesc = parameterService.FindParameterDescriptorById(reference.ParameterDescriptorId);
					ConverterTemplate.ConverterBaseTemplate converterTemplate = converterTemplateService.FindConverterTemplate(reference.ConverterTemplateId);
					
					if (paramDesc != null && converterTemplate != null)
					{
						if (converterTemplate.ModuleBusId != null)
						{
							if (device.GetBusAddressInfo(converterTemplate.ModuleType, converterTemplate.ModuleBusId.Value) != null)
							{
								AddConverterToDevice(device, paramDesc, converterTemplate, null, converterTemplate.ModuleBusId.Value);
							}
						}
						else
						{
							List<HeatingCircuit> heatingCircuitList = converterTemplate.HeatingCircuitList;
							if (heatingCircuitList.Count > 0)
							{
								foreach (HeatingCircuit heatingCircuit in heatingCircuitList)
								{
									// Null here (for example HC2 with fewer than two remote
									// controls) means this circuit is not present on the device
									// and is skipped.
									int? busId = device.GetBusId(heatingCircuit);
									if (busId.HasValue)
                                    {
               							AddConverterToDevice(device, paramDesc, converterTemplate, heatingCircuit, busId.Value);
									}
								}
							}
							else
							{
								// A device without the module type returns an empty list and gets
								// no converter for this reference.
								List<BusAddressInfo> busAddressInfoList = device.GetBusAddressInfoList(converterTemplate.ModuleType);
								foreach (BusAddressInfo busAddressInfo in busAddressInfoList)
								{
									AddConverterToDevice(device, paramDesc, converterTemplate, null, busAddressInfo.BusId);
								}
							}
						}
					}
					else
					{
						logger.Error("Descriptor und/oder Converter nicht gefunden");
					}
				}
			}

			// ConverterList im ConverterService setzen
			InitializeConverterService(deviceList);
        }

		/// <summary>
		/// Replaces the converter service's list with the concatenation of all device converter
		/// lists in device order; earlier converters held by the service are dropped.
		/// </summary>
		private static void InitializeConverterService(List<Device> deviceList)
		{
			IConverterService converterService = ConverterServiceFactory.ConverterServiceInstance;

			List<AbstractElsterValueConverter> converterList = new List<AbstractElsterValueConverter>();
			foreach (Device device in deviceList)
			{
				converterList.AddRange(device.ConverterList);
			}
			converterService.ConverterList = converterList;
		}

		/// <summary>
		/// The bus address is checked again here because the heating circuit path can yield a bus
		/// id, such as the 0 fallback for HC1, for which the device has no address of this module
		/// type. Then nothing is added.
		/// </summary>
		private static void AddConverterToDevice(Device device, ParameterDescriptors.AbstractParameterDescriptor paramDesc, ConverterTemplate.ConverterBaseTemplate converterTemplate, HeatingCircuit? hc, int busId)
		{
			BusAddressInfo busAddressInfo = device.GetBusAddressInfo(converterTemplate.ModuleType, busId);
			if (busAddressInfo != null)
			{
				// The heating circuit and bus id are part of the id, so one parameter reference
				// expanded over several circuits or buses yields distinct converter ids.
				string converterId = Util.CreateUniqueConverterId(paramDesc.Id, converterTemplate.Id, hc, busId);

				AbstractElsterValueConverter converter = null;
				// The descriptor is cast to the type each converter expects; a reference that
				// pairs a template with a descriptor of another type throws InvalidCastException.
				if (typeof(ConverterTemplate.NumericConverter16Template).IsInstanceOfType(converterTemplate))
				{
					converter = new NumericConverter16(converterId, (ParameterDescriptors.NumericParameterDescriptor)paramDesc, (ConverterTemplate.NumericConverter16Template)converterTemplate, hc, busId);
				}
				else if (typeof(ConverterTemplate.BinaryReadOnlyConverterTemplate).IsInstanceOfType(converterTemplate))
				{
					converter = new BinaryReadOnlyConverter(converterId, (ParameterDescriptors.OnOffParameterDecsriptor)paramDesc, (ConverterTemplate.BinaryReadOnlyConverterTemplate)converterTemplate, hc, busId);
				}
				else if (typeof(ConverterTemplate.NumericConverterMultiTgrTemplate).IsInstanceOfType(converterTemplate))
				{
					converter = new NumericConverterMultiTgr(converterId, (ParameterDescriptors.NumericParameterDescriptor)paramDesc, (ConverterTemplate.NumericConverterMultiTgrTemplate)converterTemplate, hc, busId);
				}
				else
				{
					// Any other template type aborts the whole CreateDevices run.
					throw new NotSupportedException();
				}

				if (converter != null)
					device.ConverterList.Add(converter);
			}
		}
        #endregion
    }
}
