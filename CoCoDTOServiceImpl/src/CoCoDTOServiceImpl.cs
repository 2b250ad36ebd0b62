/*
 * Converts configuration and data-logger blocks of a device into DTOs and back. CoCoDTOServiceImpl
 * builds one read or write telegram per call for the test module and sends it through the shared
 * telegram service. It then maps the returned buffer through a data struct, and a send error
 * becomes a ServiceStatus carrying its message. getOfflineLogParameterDTO caches the header DTO
 * and page count that getLogItemDTOs and getLogItemPageCount read, so the header has to be fetched
 * first. CoCoDTOServiceFactory hands out one lazily created service, and
 * CoCoDTOSerializeServiceImpl serves the same interface from an object loaded from or saved to a
 * file.
 */
using System;
using System.Collections.Generic;
using CoCoDTOService;
using CommunicationService;
using CommunicationElsterDeclarations;
using ConverterTemplate;
using Declarations;
using ParameterDescriptors;
using ParameterServiceInterface;
using DeviceTemplate;
using ProtocolDTO;
using CoCoDTOObjects;
using ProtocolServiceImpl;
using CommonDTO;
using ServiceCommon;

using log4net;

namespace CoCoDTOServiceImpl
{
	class CoCoDTOServiceImpl : CoCoDTOService.CoCoDTOService
	{
		private static ILog log = log4net.LogManager.GetLogger(typeof(CoCoDTOServiceImpl));

		/// <summary>
		/// Header DTO from the last getOfflineLogParameterDTO that got through the start-time
		/// check. It stays null until then. getLogItemDTOs needs it to map each data point's Id to
		/// a parameter.
		/// </summary>
		OfflineLogParameterDTO offlineLogParameterDTO;

        /// <summary>
        /// Last page reported by the device header, stored on the same success path as
        /// offlineLogParameterDTO. It is -1 until a header has been read, and getLogItemPageCount
        /// passes that value on unchanged.
        /// </summary>
        private int countOfflineLogPages = -1;

        private readonly NativeTelegrammServiceImpl comService;

        private readonly IParameterService parameterService;

        private readonly IConverterTemplateService converterTemplateService;

        private readonly IDeviceTemplateService deviceTemplateService;

        /// <summary>
        /// All four collaborators come from shared instances or factories. Every object of this
        /// class therefore talks through the same telegram service and template lookups.
        /// </summary>
        public CoCoDTOServiceImpl()
        {
            comService = NativeTelegrammServiceImpl.Instance;
            parameterService = ParameterServiceFactory.ParameterServiceInstance;
            converterTemplateService = ConverterTemplateServiceFactory.ConverterTemplateServiceInstance;
            deviceTemplateService = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance;
        }

		public bool IsConnected()
		{
			return comService.IsConnected();
		}
		/// <summary>
		/// The read and the write in setCommunicationResetDTO use the same block number and struct
		/// length. The out DTO is assigned before sending, so on a send error the caller gets an
		/// empty DTO plus the error status. The three command flags are not taken from the block
		/// but set to false.
		/// </summary>
		public CoCoDTOService.ServiceStatus getCommunicationResetDTO(out CoCoDTOObjects.CommunicationResetDTO communicationResetDTO)
		{
			List<Telegramm> tList = new List<Telegramm>();
			ReadLargeExtTelegramm telegramm = new ReadLargeExtTelegramm(ModuleType.Testmodul, 0,
				5108, (ushort)CommunicationResetDataStruct.Length);
			tList.Add(telegramm);
			communicationResetDTO = new CommunicationResetDTO();
			// The send fills the telegram's data in place, so GetData is only read after a
			// successful send.
			CommunicationService.ServiceStatus st = comService.SendTelegramms(tList);
			if (st.Error)
			{
				return new CoCoDTOService.ServiceStatus(st.ErrorMsg);
			}
			CommunicationResetDataStruct communicationResetData = new CommunicationResetDataStruct(telegramm.GetData());
			communicationResetDTO.Buskennung = communicationResetData.Buskennung;
			communicationResetDTO.DeviceName = communicationResetData.DeviceName;
			communicationResetDTO.IpAddress = communicationResetData.IpAddress;
			communicationResetDTO.IpMode = communicationResetData.IpMode;

			//Uebergebe physKommAdresse nicht in Little-Endian-Reihenfolge, sondern in der Ausgewiesenen
			byte[] macAdres = communicationResetData.MacAddress;
			byte[] macAdresReverse = new byte[macAdres.Length];
			// Copies the bytes in reverse: i walks down from the last byte while j walks up from
			// the first. For example, {1,2,3,4,5,6} becomes {6,5,4,3,2,1}.
			for (int i = macAdres.Length-1, j=0; j < macAdres.Length; j++, i-- )
            {
				macAdresReverse[j] = macAdres[i];
            }

			communicationResetDTO.MacAddress = macAdresReverse;
			communicationResetDTO.Portnumber = communicationResetData.Portnumber;
			communicationResetDTO.Reset = false;
			communicationResetDTO.StartBusscan = false;
			communicationResetDTO.Subnet = communicationResetData.Subnet;
			communicationResetDTO.Ttl = communicationResetData.Ttl;
			communicationResetDTO.WerkseinstellungLaden = false;

			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Reset, StartBusscan and WerkseinstellungLaden are not copied into the struct, so only
		/// the stored settings reach the device.
		/// </summary>
		public CoCoDTOService.ServiceStatus setCommunicationResetDTO(CoCoDTOObjects.CommunicationResetDTO communicationResetDTO)
		{
			CommunicationResetDataStruct communicationResetData = new CommunicationResetDataStruct();
			communicationResetData.Buskennung = communicationResetDTO.Buskennung;
			communicationResetData.DeviceName = communicationResetDTO.DeviceName;
			communicationResetData.IpAddress = communicationResetDTO.IpAddress;
			communicationResetData.IpMode = communicationResetDTO.IpMode;

			//Uebergebe physKommAdresse nicht in Little-Endian-Reihenfolge, sondern in der Tatsaechlich erwarteten
			byte[] macAdres = communicationResetDTO.MacAddress;
			byte[] macAdresReverse = new byte[macAdres.Length];
			// This is the same reversal as in getCommunicationResetDTO, so a MAC address read and
			// written back keeps its byte order on the device.
			for (int i = macAdres.Length - 1, j = 0; j < macAdres.Length; j++, i--)
			{
				macAdresReverse[j] = macAdres[i];				
			}
			communicationResetData.MacAddress = macAdresReverse;

			communicationResetData.Portnumber = communicationResetDTO.Portnumber;
			communicationResetData.Subnet = communicationResetDTO.Subnet;
			communicationResetData.Ttl = communicationResetDTO.Ttl;
			List<Telegramm> tList = new List<Telegramm>();
			WriteLargeExtTelegramm telegramm = new WriteLargeExtTelegramm(ModuleType.Testmodul, 0,
				5108, (ushort)CommunicationResetDataStruct.Length);
			telegramm.SetData(communicationResetData.Buffer);
			tList.Add(telegramm);
			CommunicationService.ServiceStatus st = comService.SendTelegramms(tList);
			if (st.Error)
			{
				return new CoCoDTOService.ServiceStatus(st.ErrorMsg);
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getSMSConfigDTO(out  CoCoDTOObjects.SMSConfigDTO dto)
		{
			dto = new CoCoDTOObjects.SMSConfigDTO();
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setSMSConfigDTO(CoCoDTOObjects.SMSConfigDTO dto)
		{
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getSMSDestinationDTO(out CoCoDTOObjects.SMSDestinationDTO dto, int index)
		{
			dto = new CoCoDTOObjects.SMSDestinationDTO();
			if (index < 0 || index > 4)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setSMSDestinationDTO(CoCoDTOObjects.SMSDestinationDTO dto, int index)
		{
			if (index < 0 || index > 4)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}

			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getEntryDTO(out CoCoDTOObjects.EntryDTO dto, int index)
		{
			dto = new CoCoDTOObjects.EntryDTO();
			if (index < 0 || index > 2)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setEntryDTO(CoCoDTOObjects.EntryDTO dto, int index)
		{
			if (index < 0 || index > 2)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getOutputDTO(out CoCoDTOObjects.OutputDTO dto, int index)
		{
			dto = new CoCoDTOObjects.OutputDTO();
			if (index < 0 || index > 1)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setOutputDTO(CoCoDTOObjects.OutputDTO dto, int index)
		{
			if (index < 0 || index > 1)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getEventStorageDTO(out CoCoDTOObjects.EventStorageDTO dto)
		{
			dto = new CoCoDTOObjects.EventStorageDTO();
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setEventStorageDTO(CoCoDTOObjects.EventStorageDTO dto)
		{
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Reads the whole EWI block in one telegram. Like the other getters, it assigns an empty
		/// DTO before sending so the out value exists on error.
		/// </summary>
		public CoCoDTOService.ServiceStatus getEWIListDTO(out CoCoDTOObjects.EWIListDTO dto)
		{
			List<Telegramm> tList = new List<Telegramm>();
			ReadLargeExtTelegramm telegramm = new ReadLargeExtTelegramm(ModuleType.Testmodul, 0,
				5097, (ushort)EWIDataStruct.Length);
			tList.Add(telegramm);
			dto = new EWIListDTO();
			CommunicationService.ServiceStatus st = comService.SendTelegramms(tList);
			if (st.Error)
			{
				return new CoCoDTOService.ServiceStatus(st.ErrorMsg);
			}
			EWIDataStruct ewiData = new EWIDataStruct(telegramm.GetData());
			// The block is read as ten slots, and the DTO always gets ten entries, even when every
			// number is zero.
			for (int i = 0; i < 10; i++)
			{
				EwiDTO ewiDTO = new EwiDTO();
				int ewiErrorNumber = ewiData.getErrorNumber(i);
				int ewiWarningNumber = ewiData.getWarningNumber(i);
				int ewiInfoNumber = ewiData.getInfoNumber(i);
				// Zero marks an empty number and leaves the nullable ID unset. For example, error
				// 0 with warning 12 gives ErrorID null and WarningID 12.
				if (ewiErrorNumber != 0)
				{
					ewiDTO.ErrorID = ewiErrorNumber;
				}
				if (ewiWarningNumber != 0)
				{
					ewiDTO.WarningID = ewiWarningNumber;
				}
				if (ewiInfoNumber != 0)
				{
					ewiDTO.InfoID = ewiInfoNumber;
				}
				dto.EwiDTOs.Add(ewiDTO);
			}
			dto.AllErrorWithSMS = ewiData.AllErrorWithSMS;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// This is the inverse of getEWIListDTO: an unset ID is written as 0, and the slot number
		/// is the entry's position in dto.EwiDTOs.
		/// </summary>
		public CoCoDTOService.ServiceStatus setEWIListDTO(CoCoDTOObjects.EWIListDTO dto)
		{
			EWIDataStruct ewiData = new EWIDataStruct();
			int i = 0;
			foreach (EwiDTO ewiDTO in dto.EwiDTOs)
			{
				ewiData.setErrorNumber(i, ewiDTO.ErrorID.HasValue ? ewiDTO.ErrorID.Value:0);
				ewiData.setWarningNumber(i, ewiDTO.WarningID.HasValue ?  ewiDTO.WarningID.Value : 0);
				ewiData.setInfoNumber(i, ewiDTO.InfoID.HasValue ?  ewiDTO.InfoID.Value : 0);
				i++;
			}
			ewiData.AllErrorWithSMS = dto.AllErrorWithSMS;

			List<Telegramm> tList = new List<Telegramm>();
			WriteLargeExtTelegramm telegramm = new WriteLargeExtTelegramm(ModuleType.Testmodul, 0,
				5097, (ushort)EWIDataStruct.Length);
			telegramm.SetData(ewiData.Buffer);
			tList.Add(telegramm);
			CommunicationService.ServiceStatus st = comService.SendTelegramms(tList);
			if (st.Error)
			{
				return new CoCoDTOService.ServiceStatus(st.ErrorMsg);
			}
			return new CoCoDTOService.ServiceStatus();
		}


		/// <summary>
		/// Reads the data-logger header, copies its settings, and resolves each recorded data point
		/// to a converter and a parameter. On success it caches the result and the page count for
		/// the log-page calls.
		/// </summary>
		public CoCoDTOService.ServiceStatus getOfflineLogParameterDTO(out CoCoDTOObjects.OfflineLogParameterDTO offlDto)
		{
			List<Telegramm> tList = new List<Telegramm>();
			ReadLargeExtTelegramm telegramm = new ReadLargeExtTelegramm(ModuleType.Testmodul, 0,
				5119, (ushort)DataLoggerHeaderDataStruct.Length);
			tList.Add(telegramm);
			offlDto = new OfflineLogParameterDTO();
			CommunicationService.ServiceStatus st = comService.SendTelegramms(tList);
			if (st.Error)
			{
				return new CoCoDTOService.ServiceStatus(st.ErrorMsg);
			}
			DataLoggerHeaderDataStruct headerData = new DataLoggerHeaderDataStruct(telegramm.GetData());
			offlDto.DlActive = headerData.DlActive;
			offlDto.CountValues = headerData.CountValues;
			offlDto.MeasurementId = headerData.MeasurementId;
			offlDto.Ringbuffer = headerData.Ringbuffer;
			offlDto.SampleRateSec = headerData.SampleRate;
			offlDto.Wait4StartHours = headerData.Wait4StartHours;
			offlDto.Wait4StartMinutes = headerData.Wait4StartMinutes;
			offlDto.SyncTime = headerData.SyncTime;
			// The device stores a two-digit year, so 2000 is added; a zero month or day from an
			// unset header is reported as an error.
			DateTime dt;
			try
			{
				dt = new DateTime(headerData.StartYear + 2000, headerData.StartMonth, headerData.StartDay,
					headerData.StartHour, headerData.StartMin, headerData.StartSec);
			}
			catch (ArgumentOutOfRangeException e)
			{
				// Returning here skips the caching below, so an earlier header and page count stay
				// in effect.
				return new CoCoDTOService.ServiceStatus(e.Message);
			}
			offlDto.CoCoSystemTime = dt;

			// This local shadows the field of the same name and comes from the same factory the
			// constructor uses.
			var deviceTemplateService = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance;
			for (int i = 0; i < DataLoggerHeaderDataStruct.MAX_COUNT_DATA_POINTS; i++)
			{
				DataLoggerHeaderDataStruct.DataPointDesc pd = headerData.GetDataPointDesc(i);
				// Descriptors are read as a contiguous run from slot 0, and the first empty one
				// ends the list.
				if (pd.IsNull())
				{
					break;
				}
				List<ConverterBaseTemplate> cl = converterTemplateService.FindConverterTemplates(pd.ModuleType, pd.InfoNumber, pd.BusId);
				// When several converters match, a warning is logged and the first one is used.
				// Only a missing converter drops the data point.
				if( cl.Count > 1)
                {
					log.Warn($"Mehr als ein Konverter gefunden: Modultyp={pd.ModuleType}, Infonummer={pd.InfoNumber}, BusId={pd.BusId}");
				} else if (cl.Count == 0)
				{
					log.Error($"Kein Konverter gefunden: Modultyp={pd.ModuleType}, Infonummer={pd.InfoNumber}, BusId={pd.BusId}");
					// Skipping here leaves the list shorter than the header's descriptor count;
					// each parameter keeps its header slot as Index.
					continue;
				}

				ConverterBaseTemplate converter = cl[0];

				DeviceTemplate.DeviceTemplate template = null;
				HeatingCircuit? heatingCircuit = null;
				// Parameter references are looked up by converter id with the same rule as above:
				// more than one logs a warning and the first wins, none skips the slot.
				List<ParameterDescriptorReference> pl = deviceTemplateService.DeviceTemplateConfig.GetParameterReferenceListForConverterTemplateId(converter.Id);
				if (pl.Count > 1)
				{
					log.Warn($"Mehr als ein Parameter zum Konverter mit der Id {converter.Id} gefunden");
				} else if ( pl.Count == 0)
				{
					log.Error($"Kein Parameter zum Konverter mit der Id {converter.Id} gefunden");
					continue;
				}

				ParameterDescriptorReference pr = pl[0];


				var parameterDescriptor = parameterService.GetParameterDescriptorById(pr.ParameterDescriptorId);
				// template and heatingCircuit are always null here; the index is the header slot i,
				// which the data points name.
				LogParameterDTO logParameterDTO = LogParameterAssembler.CreateDTO(template, parameterDescriptor, converter,
					pd.BusId, heatingCircuit, i);

				offlDto.ParameterList.Add(logParameterDTO);
			}
			// The page count and the DTO are stored only after every descriptor has been
			// processed.
			countOfflineLogPages = headerData.LastPage;
			offlineLogParameterDTO = offlDto;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Builds a fresh header from the DTO and writes it in one telegram. Header fields not set
		/// here keep the struct's defaults.
		/// </summary>
		public CoCoDTOService.ServiceStatus setOfflineLogParameterDTO(CoCoDTOObjects.OfflineLogParameterDTO offlineLogParameterDTO)
		{
			DataLoggerHeaderDataStruct headerData = new DataLoggerHeaderDataStruct();
			headerData.DlActive = offlineLogParameterDTO.DlActive;
			headerData.CountValues = offlineLogParameterDTO.CountValues;
			headerData.MeasurementId = offlineLogParameterDTO.MeasurementId;
			headerData.Ringbuffer = offlineLogParameterDTO.Ringbuffer;
			headerData.SampleRate = offlineLogParameterDTO.SampleRateSec;
			headerData.Wait4StartHours = offlineLogParameterDTO.Wait4StartHours;
			headerData.Wait4StartMinutes = offlineLogParameterDTO.Wait4StartMinutes;
			headerData.SyncTime = offlineLogParameterDTO.SyncTime;
			DateTime dt = offlineLogParameterDTO.CoCoSystemTime;
			// Only the last two digits of the year are stored, which getOfflineLogParameterDTO
			// reads back by adding 2000. For example, 2047 is stored as 47 and read as 2047.
			headerData.StartYear = dt.Year % 100;
			headerData.StartMonth = dt.Month;
			headerData.StartDay = dt.Day;
			headerData.StartHour = dt.Hour;
			headerData.StartMin = dt.Minute;
			headerData.StartSec = dt.Second;

			int i = 0;
			foreach (LogParameterDTO logParameterDTO in offlineLogParameterDTO.ParameterList)
			{
				// Once the header is full, i stays at the maximum, so every further parameter is
				// logged and skipped.
				if (i >= DataLoggerHeaderDataStruct.MAX_COUNT_DATA_POINTS)
				{
					log.Error($"To many parameters defined - ignore:{logParameterDTO.ParameterDescriptorId},{logParameterDTO.ConverterTemplateId}");
					continue;
				}
				ConverterBaseTemplate cpTemplate = converterTemplateService.FindConverterTemplate(logParameterDTO.ConverterTemplateId);
				// A parameter without a converter template takes no slot. Later parameters then
				// shift down one place, and their header slot can differ from their Index.
				if (cpTemplate == null)
				{
					log.Error($"Convertertemplate not found:{logParameterDTO.ParameterDescriptorId},{logParameterDTO.ConverterTemplateId}");
					continue;
				}

				DataLoggerHeaderDataStruct.DataPointDesc pdesc = new DataLoggerHeaderDataStruct.DataPointDesc();
				// A missing bus id is written as 0, and a template without a telegram number gets
				// the invalid telegram number.
				pdesc.BusId = logParameterDTO.ModuleBusId.HasValue? logParameterDTO.ModuleBusId.Value : 0;
				pdesc.ModuleType = cpTemplate.ModuleType;
				pdesc.InfoNumber = cpTemplate.TelegramNumber.HasValue? cpTemplate.TelegramNumber.Value :TelegrammNumber.INVALID_TELEGRAMMNUMMER;
				headerData.SetDataPointDesc(i, pdesc);
				++i;
			}

			List<Telegramm> tList = new List<Telegramm>();
			WriteLargeExtTelegramm telegramm = new WriteLargeExtTelegramm(ModuleType.Testmodul, 0,
				5119, (ushort)DataLoggerHeaderDataStruct.Length);
			telegramm.SetData(headerData.Buffer);
			tList.Add(telegramm);
			CommunicationService.ServiceStatus st = comService.SendTelegramms(tList);
			if (st.Error)
			{
				return new CoCoDTOService.ServiceStatus(st.ErrorMsg);
			}
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// This only returns the cached page count and always reports success. It is -1 if no
		/// header has been read.
		/// </summary>
		public CoCoDTOService.ServiceStatus getLogItemPageCount(out int pages)
		{
			pages = countOfflineLogPages;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// The cached header is checked only after the page has been read. Without a header, the
		/// call still makes a device round trip and then returns an error with an empty list.
		/// </summary>
		public CoCoDTOService.ServiceStatus getLogItemDTOs(out IList<LogItemDTO> logItemDTOs, int page)
		{
			List<Telegramm> tList = new List<Telegramm>();
			ReadLargeExtTelegramm telegramm = new ReadLargeExtTelegramm(ModuleType.Testmodul, 0,
				5099, (ushort)DataLoggerDataPageStruct.Length);
			tList.Add(telegramm);
			logItemDTOs = new List<LogItemDTO>();
			CommunicationService.ServiceStatus st = comService.SendTelegramms(tList);
			if (st.Error)
			{
				return new CoCoDTOService.ServiceStatus(st.ErrorMsg);
			}
			DataLoggerDataPageStruct pageData = new DataLoggerDataPageStruct(telegramm.GetData());

			if( offlineLogParameterDTO == null)
			{
				string errmsg = "Headerdata not available - cancel!";
				log.Error(errmsg);
				return new CoCoDTOService.ServiceStatus(errmsg);
			}

			for (int i = 0; i < DataLoggerDataPageStruct.MAX_COUNT_DATA_POINTS; i++)
			{
				// Data points are read in order, and the first empty one ends the page.
				DataLoggerDataPageStruct.DataPoint dp = pageData.GetDataPoint(i);
				if (dp.IsNull())
				{
					break;
				}
				// dp.Id is the header slot of the parameter; a point of a slot skipped by
				// getOfflineLogParameterDTO, or of no slot, is left out.
				LogParameterDTO logParameterDTO = offlineLogParameterDTO.ParameterList.Find(p => p.Index == dp.Id);
				if (logParameterDTO == null)
				{
					log.Error($"Kein Parameter zum Datenpunkt mit der Id {dp.Id}");
					continue;
				}
				var pd = parameterService.GetParameterDescriptorById(logParameterDTO.ParameterDescriptorId);
				// The two-digit year gets 2000 added, as in the header. There is no catch here, so
				// an invalid month or day throws ArgumentOutOfRangeException to the caller.
				DateTime dt = new DateTime(dp.Year + 2000, dp.Month, dp.Day, dp.Hour, dp.Minute, dp.Second);
				// An on/off channel holds 0 for off; its text must be True or False.
				string valueStr = pd.ValueType == typeof(bool) ? (dp.Value != 0).ToString() : dp.Value.ToString();
				ParameterValueDTO parameterValueDTO = ServiceCommon.ServiceCommon.CreateParameterValueDTO(valueStr,
					ValueState.VALUE_STATE_OK, pd.ValueType, dt, pd.Unit);
				logItemDTOs.Add(new LogItemDTO(parameterValueDTO, logParameterDTO));
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setLogItemDTO(IList<LogItemDTO> dtos, int page)
		{
			DataLoggerDataPageStruct pageData = new DataLoggerDataPageStruct();

			int i = 0;
			// Each item beyond the page's capacity is logged and skipped, and i stops at the
			// maximum.
			foreach (LogItemDTO logItemDTO in dtos)
			{
				if (i >= DataLoggerDataPageStruct.MAX_COUNT_DATA_POINTS)
				{
					log.Error("To many values - ignore");
					continue;
				}
				pageData.SetDataPoint(i, new DataLoggerDataPageStruct.DataPoint());
				++i;
			}

			List<Telegramm> tList = new List<Telegramm>();
			WriteLargeExtTelegramm telegramm = new WriteLargeExtTelegramm(ModuleType.Testmodul, 0,
				5099, (ushort)DataLoggerDataPageStruct.Length);
			telegramm.SetData(pageData.Buffer);
			tList.Add(telegramm);
			CommunicationService.ServiceStatus st = comService.SendTelegramms(tList);
			if (st.Error)
			{
				return new CoCoDTOService.ServiceStatus(st.ErrorMsg);
			}
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Returns a fixed one-day range without contacting the device.
		/// </summary>
		public CoCoDTOService.ServiceStatus GetTimeRange(out DateTime from, out DateTime to)
		{
			from = new DateTime(2009, 8, 1, 10, 0, 0);
			to = new DateTime(2009, 8, 2, 10, 0, 0);
			return new CoCoDTOService.ServiceStatus();
		}


    }

	/// <summary>
	/// Holds the one service instance handed out to callers.
	/// </summary>
	public class CoCoDTOServiceFactory
	{
		private static bool testMode = false;
        private static CoCoDTOService.CoCoDTOService instance = null;

		/// <summary>
		/// The mode only matters before the first getInstance. After that, the stored instance is
		/// returned whatever the flag says.
		/// </summary>
		public static bool TestMode
		{
			set { 
				testMode = value; 
			}
		}

		public static CoCoDTOService.CoCoDTOService getInstance()
		{
			// The instance is created on the first call only, as the dummy in test mode and as the
			// device-backed service otherwise.
			if (instance == null)
			{
				if (testMode)
				{
					instance = new CoCoDTOServiceDummyImpl();
				}
				else
				{
					instance = new CoCoDTOServiceImpl();
				}
			}
			return instance;
		}
	}

	public class CoCoDTOSerializeServiceImpl : CoCoDTOService.CoCoDTOService
	{
		/// <summary>
		/// Created once by the static constructor. The public setter lets callers replace it.
		/// </summary>
		private static CoCoDTOSerializeServiceImpl instance;

		private CoCoDTOObject coCoDTOObject;

		private static ILog log;

		/// <summary>
		/// Shared status returned by the get and set methods that use the loaded object; after a
		/// failed Load or Save it carries that error until a Load or Save succeeds.
		/// </summary>
		private CoCoDTOService.ServiceStatus serviceStatus = new CoCoDTOService.ServiceStatus();

		private CoCoDTOSerializeServiceImpl()
		{
		}

		static CoCoDTOSerializeServiceImpl()
		{
			// The logger is set before the instance is built, so it is ready for any later Load or
			// Save.
			log = log4net.LogManager.GetLogger(typeof(CoCoDTOSerializeServiceImpl));
			instance = new CoCoDTOSerializeServiceImpl();
		}

		public static CoCoDTOSerializeServiceImpl Instance
		{
			get { return instance; }
			set { instance = value; }
		}

		/// <summary>
		/// There is no device behind this implementation, so it always reports not connected.
		/// </summary>
		public bool IsConnected()
		{
			return false;
		}

		/// <summary>
		/// If ReadFromFile throws, the assignment never happens. The previously loaded object
		/// stays, and serviceStatus carries the error message.
		/// </summary>
		public void Load(String path)
		{
			try
			{
				coCoDTOObject = CoCoDTOObject.ReadFromFile(path);
				serviceStatus = new CoCoDTOService.ServiceStatus();
			}
			catch (Exception e)
			{
				log.Error("load failed:" + path, e);
				serviceStatus = new CoCoDTOService.ServiceStatus(e.Message);
			}
		}

		/// <summary>
		/// Whatever WriteToFile throws is logged and stored in serviceStatus instead of reaching
		/// the caller.
		/// </summary>
		public void Save(String path)
		{
			try
			{
				CoCoDTOObject.WriteToFile(coCoDTOObject, path);
				serviceStatus = new CoCoDTOService.ServiceStatus();
			}
			catch (Exception e)
			{
				log.Error("save failed:" + path, e);
				serviceStatus = new CoCoDTOService.ServiceStatus(e.Message);
			}
		}

		/// <summary>
		/// With nothing loaded, dto stays null and the shared status is returned. That status is
		/// only an error if a Load or Save failed.
		/// </summary>
		public CoCoDTOService.ServiceStatus getCommunicationResetDTO(out CoCoDTOObjects.CommunicationResetDTO dto)
		{
			dto = null;
			if (coCoDTOObject == null)
			{
				return serviceStatus;
			}
			dto = coCoDTOObject.CommunicationReset;
			return serviceStatus;
		}

		/// <summary>
		/// Setters create an empty object when none is loaded, so values can be collected and saved
		/// without a prior Load.
		/// </summary>
		public CoCoDTOService.ServiceStatus setCommunicationResetDTO(CoCoDTOObjects.CommunicationResetDTO dto)
		{
			if (coCoDTOObject == null)
			{
				coCoDTOObject = new CoCoDTOObject();
			}
			coCoDTOObject.CommunicationReset = dto;
			return serviceStatus;
		}

		public CoCoDTOService.ServiceStatus getSMSConfigDTO(out  CoCoDTOObjects.SMSConfigDTO dto)
		{
			dto = null;
			if (coCoDTOObject == null)
			{
				return serviceStatus;
			}
			dto = coCoDTOObject.Sms.SmsConfig;
			return serviceStatus;
		}

		public CoCoDTOService.ServiceStatus setSMSConfigDTO(CoCoDTOObjects.SMSConfigDTO dto)
		{
			if (coCoDTOObject == null)
			{
				coCoDTOObject = new CoCoDTOObject();
			}
			coCoDTOObject.Sms.SmsConfig = dto;
			return serviceStatus;
		}

		public CoCoDTOService.ServiceStatus getSMSDestinationDTO(out CoCoDTOObjects.SMSDestinationDTO dto, int index)
		{
			dto = null;
			if (coCoDTOObject == null)
			{
				return serviceStatus;
			}
			// Valid indexes run from 0 to Count-1. With three stored destinations, index 3 returns
			// "invalid index" and leaves dto null.
			if (index < 0 || index >= coCoDTOObject.Sms.SmsDestinations.Count)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			// ToArray copies the list before indexing, and the element returned is the stored
			// destination itself.
			dto = coCoDTOObject.Sms.SmsDestinations.ToArray()[index];
			return serviceStatus;
		}

		public CoCoDTOService.ServiceStatus setSMSDestinationDTO(CoCoDTOObjects.SMSDestinationDTO dto, int index)
		{
			if (coCoDTOObject == null)
			{
				coCoDTOObject = new CoCoDTOObject();
			}
			// The destination at index is replaced; an index past the stored list appends it.
			if (index < coCoDTOObject.Sms.SmsDestinations.Count)
			{
				coCoDTOObject.Sms.SmsDestinations[index] = dto;
			}
			else
			{
				coCoDTOObject.Sms.SmsDestinations.Add(dto);
			}
			return serviceStatus;
		}

		public CoCoDTOService.ServiceStatus getEntryDTO(out CoCoDTOObjects.EntryDTO dto, int index)
		{
			dto = null;
			if (index < 0 || index > 2)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setEntryDTO(CoCoDTOObjects.EntryDTO dto, int index)
		{
			if (index < 0 || index > 2)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getOutputDTO(out CoCoDTOObjects.OutputDTO dto, int index)
		{
			dto = null;
			if (index < 0 || index > 1)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setOutputDTO(CoCoDTOObjects.OutputDTO dto, int index)
		{
			if (index < 0 || index > 1)
			{
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getEventStorageDTO(out CoCoDTOObjects.EventStorageDTO dto)
		{
			dto = null;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setEventStorageDTO(CoCoDTOObjects.EventStorageDTO dto)
		{
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getEWIListDTO(out CoCoDTOObjects.EWIListDTO dto)
		{
			dto = null;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setEWIListDTO(CoCoDTOObjects.EWIListDTO dto)
		{
			return new CoCoDTOService.ServiceStatus();
		}


		public CoCoDTOService.ServiceStatus getOfflineLogParameterDTO(out CoCoDTOObjects.OfflineLogParameterDTO dto)
		{
			dto = null;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setOfflineLogParameterDTO(CoCoDTOObjects.OfflineLogParameterDTO dto)
		{
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getLogItemPageCount(out int pages)
		{
			pages = 5;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getLogItemDTOs(out IList<ProtocolDTO.LogItemDTO> dtos, int page)
		{
			dtos = null;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setLogItemDTO(IList<ProtocolDTO.LogItemDTO> dtos, int page)
		{
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Returns the same fixed one-day range as the device-backed service.
		/// </summary>
		public CoCoDTOService.ServiceStatus GetTimeRange(out DateTime from, out DateTime to)
		{
			from = new DateTime(2009, 8, 1, 10, 0, 0);
			to = new DateTime(2009, 8, 2, 10, 0, 0);
			return new CoCoDTOService.ServiceStatus();
		}
	}
}
