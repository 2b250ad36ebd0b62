/*
 * Cross-checks the templates already loaded into the device, parameter and converter services, so
 * it must run after all three are read. Each parameter reference of every device must name an
 * existing parameter descriptor and converter template. The first reference that does not throws
 * ArgumentException and ends the check. Software numbers used more than once are logged as errors.
 * Converters and parameters that no device references are only logged as warnings.
 */
using System;
using System.Collections.Generic;
using ParameterServiceInterface;
using ConverterTemplate;
using DeviceTemplate;
using ParameterDescriptors;
using log4net;

namespace Startup
{
	class SystemConfigPlausiCheck
	{
		private static ILog logger = LogManager.GetLogger(typeof(SystemConfigPlausiCheck));

		public static void CheckTemplateConfig()
		{
			// Collects every software number seen so far across all devices. A number is added
			// even when it is already present, so for devices with {10, 11} and {11, 11} the value
			// 11 is reported twice. Repeats inside a single device count as well.
			List<int> numberList = new List<int>();

			IParameterService parameterService = ParameterServiceFactory.ParameterServiceInstance;
			IConverterTemplateService converterTemplateService = ConverterTemplateServiceFactory.ConverterTemplateServiceInstance;
			IDeviceTemplateService deviceTemplateService = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance;

			// alle Geräte durchlaufen, Parameterliste und Softwarenummern prüfen
			DeviceTemplateConfig deviceTemplateConfig = deviceTemplateService.DeviceTemplateConfig;
			DeviceTemplate.DeviceTemplate[] deviceArray = deviceTemplateConfig.DeviceTemplateSortedArray;
			foreach (DeviceTemplate.DeviceTemplate deviceTemplate in deviceArray)
			{
				// Parameterliste prüfen
				ParameterDescriptorReference[] paramRefArray = deviceTemplate.ParameterReferenceSortedArray;
				foreach (ParameterDescriptorReference paramRef in paramRefArray)
				{
					// prüfen, ob Parameter existiert
					AbstractParameterDescriptor param = parameterService.FindParameterDescriptorById(paramRef.ParameterDescriptorId);
					if (param == null)
					{
						// The exception is not caught here, so later devices, the software number
						// check and the unused-item warnings below are skipped.
						throw new System.ArgumentException(String.Format("Fehler in der Parameterliste für das Gerät '{1}': Der Parameter mit der Id '{0}' existiert nicht.", paramRef.ParameterDescriptorId,deviceTemplate.DeviceTemplateId));
					}

					// prüfen, ob Konverter existiert
					ConverterBaseTemplate converter = converterTemplateService.FindConverterTemplate(paramRef.ConverterTemplateId);
					// A missing converter is always fatal. The message only changes with whether
					// the reference names a converter id, so a reference without one is reported
					// without an id.
					if (converter == null)
					{
						if (paramRef.ConverterTemplateId != null)
						{
							throw new System.ArgumentException(String.Format("Fehler in der Parameterliste für das Gerät '{2}': Der Konverter mit der Id '{0}' für den Parameter mit der Id '{1}' existiert nicht.", paramRef.ConverterTemplateId,paramRef.ParameterDescriptorId,deviceTemplate.DeviceTemplateId));
						}
						else
						{
							throw new System.ArgumentException(String.Format("Fehler in der Parameterliste für das Gerät '{1}': Der Konverter für den Parameter mit der Id '{0}' existiert nicht.", paramRef.ParameterDescriptorId,deviceTemplate.DeviceTemplateId));
						}
					}
				}

				// prüfen ob bei mehreren Geräten eine Softwarenummer doppelt verwendet wird
				int[] swnr_list = deviceTemplate.SoftwareNumberList.ToArray();
				foreach (int swnr in swnr_list)
				{
					if (numberList.Contains(swnr))
					{
						logger.Error(String.Format("Die Softwarenummer {0} ist doppelt vergeben", swnr));
					}
					numberList.Add(swnr);
				}
			}

			// alle Konverter durchlaufen und prüfen ob sie verwendet werden
			{
				ConverterTemplateConfig converterTemplateConfig = converterTemplateService.ConverterTemplateConfig;
				ConverterBaseTemplate[] converterArray = converterTemplateConfig.ConverterTemplateSortedArray;
				foreach (ConverterBaseTemplate converter in converterArray)
				{
					// Lists the device parameter references that use this converter. An empty list
					// means no device uses it, which is logged but does not throw.
					List<ParameterDescriptorReference> resultRefArray = deviceTemplateConfig.GetParameterReferenceListForConverterTemplateId(converter.Id);

					if (resultRefArray.Count <= 0)
					{
						logger.Warn(String.Format("Der Konverter mit der Id '{0}' wird nicht benutzt", converter.Id));
					}
				}
			}

			// alle Parameter durchlaufen und prüfen ob sie verwendet werden
			{
				ParameterDescriptorConfig paramDescriptorConfig = parameterService.ParameterDescriptorConfig;
				AbstractParameterDescriptor[] paramDescriptorArray = paramDescriptorConfig.ParameterSortedArray;
				foreach (AbstractParameterDescriptor paramDescriptor in paramDescriptorArray)
				{
					// Runs the same check for parameter descriptors: a descriptor that no device
					// template references only produces a warning.
					List<ParameterDescriptorReference> resultRefArray = deviceTemplateConfig.GetParameterReferenceListForDescriptorId(paramDescriptor.Id);

					if (resultRefArray.Count <= 0)
					{
						logger.Warn(String.Format("Der Parameter mit der Id {0} wird von keinem Gerät benutzt", paramDescriptor.Id));
					}
				}
			}
		}
	}
}
