/*
 * Answers the CoCoDTOService calls from objects kept in memory, not from a device. The constructor
 * fills the fields with fixed sample records, and uses the template and error-text services for
 * the one event entry. The get and set pairs for records and arrays then hand out or replace those
 * fields, so a get after a set returns what was set. Some calls first block the calling thread:
 * one second for communication reset and log pages, 200 ms for SMS, entry and output calls.
 * Indexed calls check bounds and report failure through a ServiceStatus with a message, and log
 * pages are generated from a fixed start time and the first offline log parameter.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CoCoDTOObjects;
using CommonDTO;
using CommunicationElsterDeclarations;
using CommunicationService;
using CoCoDTOService;
using DeviceTemplate;
using ParameterDescriptors;
using ProtocolDTO;
using Declarations;
using TextMapping;

namespace CoCoDTOServiceImpl {
	public class CoCoDTOServiceDummyImpl : CoCoDTOService.CoCoDTOService {
		 private CommunicationResetDTO communicationResetDTO;
		 private SMSConfigDTO smsConfigDTO;
		 /// <summary>
		 /// Five SMS destinations, so valid indices are 0 to 4; the constructor fills in only the
		 /// first one.
		 /// </summary>
		 private SMSDestinationDTO[] arrSMSDestinationDTO;
		 private OutputDTO[] arrOutputDTO;
		 private EntryDTO[] arrEntryDTO;
		 private EventStorageDTO eventStorageDTO;
		 private EWIListDTO ewiListDTO;
		 private OfflineLogParameterDTO offlineLogParameterDTO;
		 private readonly IDeviceTemplateService deviceTemplateService;
		 private readonly IErrorTextMappingService errorTextMappingService;
		 private IList<LogItemDTO> logItemDTOs;
	
		 /// <summary>
		 /// Always reports a connection, whatever state the service holds.
		 /// </summary>
		 public bool IsConnected() {
			 return true;
		 }
	
		 /// <summary>
		 /// Both lookup services are taken from their factories before any sample data is built,
		 /// because the event entry below needs them for its device name and error text.
		 /// </summary>
		 public CoCoDTOServiceDummyImpl() {
			 deviceTemplateService = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance;
			 errorTextMappingService = TextMappingFactory.ErrorTextMappingServiceInstance;
	
			 communicationResetDTO = new CommunicationResetDTO();
			 communicationResetDTO.Buskennung = 2;
			 communicationResetDTO.DeviceName = "MyDev";
			 communicationResetDTO.IpAddress = new byte[] {1,2,3,4};
			 communicationResetDTO.Subnet = new byte[] { 255, 255, 255, 255 };
			 communicationResetDTO.IpMode = 3;
			 communicationResetDTO.MacAddress = new byte[] { 255, 255, 255, 255, 88, 88 };
			 communicationResetDTO.Portnumber = 3333;
			 communicationResetDTO.StartBusscan = false;
			 communicationResetDTO.Ttl = 4711;
			 communicationResetDTO.WerkseinstellungLaden = true;
			 communicationResetDTO.Reset = false;
	
			 smsConfigDTO = new SMSConfigDTO();
			 smsConfigDTO.ErrorRepeat24 = false;
			 smsConfigDTO.MessageOnErrorFree = true;
			 smsConfigDTO.SmsText = "Mein SMS Text";
	
			 // Every slot gets its own object, so the property assignments below never meet a null
			 // element.
			 arrSMSDestinationDTO = new SMSDestinationDTO[5];
			 for (int i = 0; i < arrSMSDestinationDTO.Length; i++) {
				 arrSMSDestinationDTO[i] = new SMSDestinationDTO();
			 }
			 arrSMSDestinationDTO[0].EnabledDestination = true;
			 arrSMSDestinationDTO[0].CallNumber = "1234";
			 arrSMSDestinationDTO[0].EMail = "mail@mail.example";
			 arrSMSDestinationDTO[0].Entry2 = true;
			 arrSMSDestinationDTO[0].Name = "ich";
	
	
			 // Three entries, indices 0 to 2, each with a Factor and a DisplayValue.
			 arrEntryDTO = new EntryDTO[3];
			 for(int i = 0 ; i < arrEntryDTO.Length ; i++) {
				 arrEntryDTO[i] = new EntryDTO();
			 }
			 arrEntryDTO[0].EnableEntryOpenMinutes = true;
			 arrEntryDTO[0].Factor = 10;
			 arrEntryDTO[0].DisplayValue = 12345;
			 arrEntryDTO[1].Factor = 100;
			 arrEntryDTO[1].DisplayValue = 54321;
			 arrEntryDTO[2].Factor = 1;
			 arrEntryDTO[2].DisplayValue = 12345;
	
			 arrOutputDTO = new OutputDTO[3];
			 for (int i = 0; i < arrOutputDTO.Length; i++) {
				 arrOutputDTO[i] = new OutputDTO();
			 }
			 arrOutputDTO[0].EnableEntry2 = true;
	
	        eventStorageDTO = new EventStorageDTO();
	        EventStorageEntryDTO entry = new EventStorageEntryDTO();
	        entry.Timestamp = DateTime.Now;
	        entry.SoftwareNumber = 238;
	        entry.SoftwareVersion = 11;
	
	        entry.DeviceName = "???";
	
			// Looks up the template by software number 238; when none is found, the name keeps the
			// "???" set above.
			DeviceTemplate.DeviceTemplate deviceTemplateDTO = deviceTemplateService.FindDeviceTemplateBySoftwareNumber(entry.SoftwareNumber);
	        if (deviceTemplateDTO != null)
	            entry.DeviceName = deviceTemplateDTO.DeviceName;

	        entry.ErrorNr = 88;
	        // The error text comes from the mapping service for the number; it is not written here
	        // as a literal.
	        entry.ErrorText = errorTextMappingService.GetText(entry.ErrorNr);
	        
	        entry.Type = EventType.Error;
	        eventStorageDTO.EventList.Add(entry);
	
	        
	        ewiListDTO = new EWIListDTO();
	        // Five EWI rows with consecutive ids: row i has error i+1, warning i+2 and info i+3,
	        // so the first row is 1, 2, 3 and the last is 5, 6, 7.
	        for(int i=0;i<5;i++) {
		        EwiDTO dto = new EwiDTO();
		        dto.ErrorID = i+1;
		        dto.WarningID = i+2;
		        dto.InfoID = i+3;
		        ewiListDTO.EwiDTOs.Add(dto);
	        }
	        ewiListDTO.AllErrorWithSMS = true;
	
	        // One parameter is logged, and CreateLogItemDTO relies on it being at index 0 of
	        // ParameterList.
	        offlineLogParameterDTO = new OfflineLogParameterDTO();
	        offlineLogParameterDTO.SampleRateSec = 12;
	        LogParameterDTO logParameterDTO = new LogParameterDTO();
	        logParameterDTO.ParameterName = "Raumtemperatur";
	        logParameterDTO.ParameterDescriptorId = "Raumtemperatur";
	        logParameterDTO.ConverterTemplateId = null;
	        logParameterDTO.IsGraphEnabled = true;
	        logParameterDTO.HeatingCircuit = null;
	        logParameterDTO.ModuleBusId = 0;
	        logParameterDTO.DeviceName = "E8.5064";
	        logParameterDTO.DeviceId = null;
	        logParameterDTO.DeviceTemplateId = "E8.5064";
	        logParameterDTO.Unit = Unit.CELSIUS;
	        logParameterDTO.SwitchedUnit = null;
	        logParameterDTO.GraphStateValue = null;
	        logParameterDTO.ConverterId = null;
	
	        offlineLogParameterDTO.ParameterList.Add(logParameterDTO);
	
	        logItemDTOs = new List<LogItemDTO>();
	    }
		/// <summary>
		/// Blocks for one second, then hands out the held object through the out parameter; the
		/// ServiceStatus built with no arguments is the form every success path here returns.
		/// </summary>
		public CoCoDTOService.ServiceStatus getCommunicationResetDTO(out CommunicationResetDTO communicationResetDTO) {
			Thread.Sleep(1000);
			communicationResetDTO = this.communicationResetDTO;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Replaces the held object after the same one-second wait; dto is not checked, so a later
		/// get returns whatever was passed, null included.
		/// </summary>
		public CoCoDTOService.ServiceStatus setCommunicationResetDTO(CommunicationResetDTO dto) {
			Thread.Sleep(1000);
			communicationResetDTO = dto;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getSMSConfigDTO(out SMSConfigDTO dto) {
			Thread.Sleep(200);
			dto = smsConfigDTO;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setSMSConfigDTO(SMSConfigDTO dto) {
			Thread.Sleep(200);
			smsConfigDTO = dto;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// The out value is set to null first, so a caller sees null on failure. index &gt;
		/// Length-1 is the same as index &gt;= Length, so with five destinations both 5 and -1 fail
		/// with "invalid index".
		/// </summary>
		public CoCoDTOService.ServiceStatus getSMSDestinationDTO(out SMSDestinationDTO dto, int index) {
			Thread.Sleep(200);
			dto = null;
			if(index < 0 || index > arrSMSDestinationDTO.Length-1) {
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			dto = arrSMSDestinationDTO[index];
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Same bounds check as the getter; an out-of-range index leaves the array unchanged.
		/// </summary>
		public CoCoDTOService.ServiceStatus setSMSDestinationDTO(SMSDestinationDTO dto, int index) {
			Thread.Sleep(200);
			if(index < 0 || index > arrSMSDestinationDTO.Length-1) {
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			arrSMSDestinationDTO[index] = dto;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Same pattern over the three entries: valid indices are 0 to 2, and the out value is null
		/// on failure.
		/// </summary>
		public CoCoDTOService.ServiceStatus getEntryDTO(out EntryDTO dto, int index) {
			Thread.Sleep(200);
			dto = null;
			if(index < 0 || index > arrEntryDTO.Length-1) {
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			dto = arrEntryDTO[index];
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setEntryDTO(EntryDTO dto, int index) {
			Thread.Sleep(200);
			if(index < 0 || index > arrEntryDTO.Length-1) {
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			arrEntryDTO[index] = dto;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Same pattern for the three outputs.
		/// </summary>
		public CoCoDTOService.ServiceStatus getOutputDTO(out OutputDTO dto, int index) {
			Thread.Sleep(200);
			dto = null;
			if(index < 0 || index > arrOutputDTO.Length-1) {
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			dto = arrOutputDTO[index];
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setOutputDTO(OutputDTO dto, int index) {
			Thread.Sleep(200);
			if(index < 0 || index > arrOutputDTO.Length-1) {
				return new CoCoDTOService.ServiceStatus("invalid index");
			}
			arrOutputDTO[index] = dto;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Unlike the calls above, the event storage, EWI list and offline log calls return at once
		/// without sleeping.
		/// </summary>
		public CoCoDTOService.ServiceStatus getEventStorageDTO(out EventStorageDTO dto) {
			dto = eventStorageDTO;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setEventStorageDTO(EventStorageDTO dto) {
			eventStorageDTO = dto;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getEWIListDTO(out EWIListDTO dto) {
			dto = ewiListDTO;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus setEWIListDTO(EWIListDTO dto) {
			ewiListDTO = dto;
			return new CoCoDTOService.ServiceStatus();
		}

		public CoCoDTOService.ServiceStatus getOfflineLogParameterDTO(out OfflineLogParameterDTO dto) {
			dto = offlineLogParameterDTO;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// This object also supplies the parameter that CreateLogItemDTO uses, so the list passed
		/// in needs at least one entry before log items are requested.
		/// </summary>
		public CoCoDTOService.ServiceStatus setOfflineLogParameterDTO(OfflineLogParameterDTO dto) {
			offlineLogParameterDTO = dto;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Always reports 100 pages, whatever setLogItemDTO stored.
		/// </summary>
		public CoCoDTOService.ServiceStatus getLogItemPageCount(out int pages) {
			pages = 100;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Builds one item per page, timed at the fixed start plus page × 300 seconds: page 0 is
		/// the start itself, and page 3 is 900 seconds, fifteen minutes, later.
		/// </summary>
		public CoCoDTOService.ServiceStatus getLogItemDTOs(out IList<LogItemDTO> dtos, int page) {
			Thread.Sleep(1000);
			DateTime dt = new DateTime(2009, 8, 1, 10, 0, 0);
			dt = dt.AddSeconds(page*300);
			dtos = new List<LogItemDTO>();
			dtos.Add(CreateLogItemDTO(dt));
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Pairs a valid value of 10.2 at the given time with the first configured log parameter.
		/// </summary>
		private LogItemDTO CreateLogItemDTO(DateTime dt) {
			ParameterValueDTO parameterValueDTO = new ParameterValueDTO(dt, 10.2M, ValueState.Valid);
			return new LogItemDTO(parameterValueDTO, offlineLogParameterDTO.ParameterList[0]);
		}

		/// <summary>
		/// Stores the list as given; page is not used.
		/// </summary>
		public CoCoDTOService.ServiceStatus setLogItemDTO(IList<LogItemDTO> dtos, int page) {
			logItemDTOs = dtos;
			return new CoCoDTOService.ServiceStatus();
		}

		/// <summary>
		/// Returns a fixed range of exactly 24 hours, starting at the same time that page 0 of the
		/// log items uses.
		/// </summary>
		public CoCoDTOService.ServiceStatus GetTimeRange(out DateTime from, out DateTime to) {
			from = new DateTime(2009, 8, 1, 10, 0, 0);
			to = new DateTime(2009, 8, 2, 10, 0, 0);
			return new CoCoDTOService.ServiceStatus();
		}

	}
}
