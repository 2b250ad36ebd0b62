/*
 * Loads the startup configuration into service instances obtained from factories, reading XML
 * files under the root's system-config folder. InitAll runs the steps in a fixed order. It reads
 * device templates, parameter descriptors and converter templates first, and
 * SystemConfigPlausiCheck then cross-checks them. Error texts, the wordbook and the phone book
 * come after that. Each Init method only fetches its service and passes it a path, so any reading
 * or decryption happens inside the services.
 */
using System;
using System.Diagnostics;
using System.IO;

using Declarations;

using log4net;
using ParameterServiceInterface;
using ConverterTemplate;
using DeviceTemplate;
using CSDictionary;
using TextMapping;
using ServiceCommon;



namespace Startup
{
	public class Init
	{

		static ILog log = LogManager.GetLogger(typeof(Init));

		/// <summary>
		/// InitAll joins these file names to the system-config folder. The phone book name is tried
		/// under the user's local data folder first.
		/// </summary>
		const String parameterSystemConfigFile = "parameter.xml";
		const String converterSystemConfigFile = "converter.xml";
		const String deviceSystemConfigFile = "device.xml";
		const String errorTextConfigFile = "error_text_mapping.xml";
		const String phoneBookFile = "Installations.xml";

		public static void InitParameterSystemConfig(String path, bool useEncryption)
		{
			IParameterService svc = ParameterServiceFactory.ParameterServiceInstance;
			svc.ReadParameterDescriptorConfig(path,useEncryption);
		}


		public static void InitParameterConverterTemplateConfig(String path, bool useEncryption)
		{
			IConverterTemplateService svc = ConverterTemplateServiceFactory.ConverterTemplateServiceInstance;
			svc.ReadConverterTemplateConfig(path, useEncryption);
		}

		public static void InitDeviceTemplateConfig(String path, bool useEncryption)
		{
			IDeviceTemplateService svc = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance;
			svc.ReadDeviceTemplateConfig(path, useEncryption);
		}

		public static void InitTextMappingConfig(String path)
		{
			IErrorTextMappingService svc = TextMappingFactory.ErrorTextMappingServiceInstance;
			svc.ReadConfig(path);
		}

		/// <summary>
		/// Matches customerString against every CustomerId enum name and falls back to IXDALIN with
		/// an error log if none matches. It then reads the dictionary from path.
		/// </summary>
		public static void InitWordbook(String path, String customerString)
		{
			Wordbook wb = Wordbook.getInstance();
			CustomerId? customerId = null;
			// Matching is by exact, case-sensitive enum name, so "ixdalin" would fall through to
			// the default.
			foreach (String customerIdName in Enum.GetNames(typeof(CustomerId)))
			{
				if (customerIdName.Equals(customerString))
				{
					customerId = ((CustomerId)Enum.Parse(typeof(CustomerId), customerIdName));
					break;
				}
			}

			if (customerId == null)
			{
				customerId = CustomerId.IXDALIN;
				log.ErrorFormat("no customerId found for:{0} - use default:{1}", customerString, Enum.GetName(typeof(CustomerId), customerId));
			}
            
            log.InfoFormat("use customerId:{0}", Enum.GetName(typeof(CustomerId), customerId));
            
			wb.CustomerId = (CustomerId) customerId;
            
			wb.ReadConfig(path);
		}

		/// <summary>
		/// Returns false without touching the phone book service when the file is absent, so the
		/// caller can try another location. A failure inside ReadConfig is not caught here.
		/// </summary>
		public static bool InitPhoneBookService(String path)
		{
            
            FileInfo phoneBookFileInfo = new FileInfo(path);
			
            if (!phoneBookFileInfo.Exists)
			{
				log.WarnFormat("Address book not found - path:{0}", path);
				return false;
			}
			else
			{
                log.InfoFormat("Address book found at - path:{0}", path);
				
                IPhoneBookService svc = PhoneBookServiceFactory.getInstance();
				svc.ReadConfig(path);
				return true;
			}
		}

		public static void InitAll(String rootPath, String userApplLocalDataPath, String customerString, bool useEncryption)
		{
			String systemConfigPath = System.IO.Path.Combine(rootPath, "system-config");
			log.InfoFormat("use system config path:{0}", systemConfigPath);

			InitDeviceTemplateConfig(System.IO.Path.Combine(systemConfigPath, deviceSystemConfigFile), useEncryption);
			InitParameterSystemConfig(System.IO.Path.Combine(systemConfigPath, parameterSystemConfigFile), useEncryption);
			InitParameterConverterTemplateConfig(System.IO.Path.Combine(systemConfigPath, converterSystemConfigFile), useEncryption);
			// This check must follow the three reads above, because it resolves each device's
			// references against the parameter and converter services. A bad reference throws
			// ArgumentException, which leaves InitAll before the text, wordbook and phone book
			// steps run.
			SystemConfigPlausiCheck.CheckTemplateConfig();

			InitTextMappingConfig(System.IO.Path.Combine(systemConfigPath, errorTextConfigFile));

			// check if debugger is attached
			String dictionaryPath = systemConfigPath;
			// With a debugger attached, the wordbook is read from
			// rootPath/ResourceMake.NET/dictionary instead of the system-config folder. The
			// templates and text mapping are unaffected.
			if (Debugger.IsAttached)
			{
				dictionaryPath = System.IO.Path.Combine(rootPath, @"ResourceMake.NET/dictionary");
			}

		    InitWordbook(dictionaryPath, customerString);

            //check if addresBook located in LocalData Folder otherwise use system-config as fallback

		    if (!InitPhoneBookService(System.IO.Path.Combine(userApplLocalDataPath, phoneBookFile)))
		    {
		        // The fallback's result is ignored. If neither file exists, two warnings are
		        // logged and the phone book service never reads a file.
		        InitPhoneBookService(System.IO.Path.Combine(systemConfigPath, phoneBookFile));
		    }
		}
	}
}
