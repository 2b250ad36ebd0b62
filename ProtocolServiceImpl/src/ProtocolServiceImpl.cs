/*
 * Connects the bus configuration, the parameter and template services and the recording files.
 * GetParameterGroupList offers the converters of each device for selection, and
 * GetParameterConfigList turns the chosen ones into LogParameterDTOs through
 * LogParameterAssembler. WriteLog and ReadLog convert between LogDTO and the Log domain model,
 * linking each item to its parameter by position. ReadValues and IsConnected pass through to the
 * converter service, and ExportLogDataAsCSV writes a LogDTO as text. The class holds no state
 * besides its logger; each method fetches the service instances from their factories when it is
 * called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BusconfigService;
using CommonDTO;
using Converter;
using ConverterTemplate;
using DeviceTemplate;
using ParameterDescriptors;
using ParameterServiceInterface;
using ProtocolCommon;
using ProtocolDomainModel;
using ProtocolDTO;
using ProtocolServiceInterface;
using Utilities;
using log4net;

namespace ProtocolServiceImpl
{
    /// <summary>
    /// The protocol service: parameters of the devices on the bus, their values, and the
    /// recordings (.cslog) and their export. Loaded by name through ProtocolServiceFactory.
    /// </summary>
    public class ProtocolServiceImpl : IProtocolService
    {
        private static ILog logger = LogManager.GetLogger(typeof(ProtocolServiceImpl));

        /// <summary>
        /// One group per device on the bus, holding one entry per converter of the device.
        /// </summary>
        public List<ParameterGroupSelectionDTO> GetParameterGroupList()
        {
            IBusconfigService busconfigService = BusconfigServiceFactory.BusconfigServiceInstance;
            List<ParameterGroupSelectionDTO> groupList = new List<ParameterGroupSelectionDTO>();
            // Groups come out in the order of the bus configuration's device list, and each
            // group's entries come out in the order of the device's converter list.
            foreach (Device device in busconfigService.DeviceList)
            {
                ParameterGroupSelectionDTO group = new ParameterGroupSelectionDTO(busconfigService.GetDeviceDisplayText(device));
                foreach (AbstractElsterValueConverter conv in device.ConverterList)
                {
                    // The selection carries the converter id and the device id, so
                    // GetParameterConfigList can look the converter up again on the same device.
                    group.ParameterList.Add(new ParameterSelectionDTO(conv.Id, device.DeviceTemplate.DeviceTemplateId,
                        device.Id, conv.ParameterDescriptor.Name));
                }
                groupList.Add(group);
            }
            return groupList;
        }

        /// <summary>
        /// A parameter selected twice (its group and itself) is returned once.
        /// </summary>
        public List<LogParameterDTO> GetParameterConfigList(List<ParameterSelectionDTO> selectedParameterList)
        {
            IBusconfigService busconfigService = BusconfigServiceFactory.BusconfigServiceInstance;
            List<LogParameterDTO> result = new List<LogParameterDTO>();
            // Duplicates are detected by converter id, and the first selection of an id wins. With
            // the selections A, B, A, the result is A with index 0 and B with index 1.
            List<string> converterIds = new List<string>();
            foreach (ParameterSelectionDTO selection in selectedParameterList)
            {
                if (converterIds.Contains(selection.ConverterId))
                {
                    continue;
                }
                converterIds.Add(selection.ConverterId);
                Device device = busconfigService.GetDeviceById(selection.DeviceId);
                AbstractElsterValueConverter conv = device.GetConverter(selection.ConverterId);
                // Passing result.Count as the index numbers the kept parameters 0, 1, 2… in result
                // order, with no gaps for skipped duplicates.
                LogParameterDTO dto = LogParameterAssembler.CreateDTO(device.DeviceTemplate, conv.ParameterDescriptor,
                    conv.ConverterTemplate, conv.ModuleBusId, conv.HeatingCircuit, result.Count);
                dto.DeviceId = device.Id;
                // This replaces the device name that CreateDTO took from the template with the bus
                // configuration's display text.
                dto.DeviceName = busconfigService.GetDeviceDisplayText(device);
                result.Add(dto);
            }
            return result;
        }

        /// <summary>
        /// Indexes are written by position, and each item refers to its parameter's position.
        /// </summary>
        public void WriteLog(String path, LogDTO logDTO)
        {
            Log log = new Log();
            log.Version = logDTO.Version;
            // The revision written is that of the running application, not a value carried in the
            // DTO.
            log.SoftwareRevision = ApplicationStatus.SoftwareRevision;
            log.TimeInterval = logDTO.TimeInterval;
            log.IntervalTimeBase = logDTO.IntervalTimeBase;
            for (int i = 0; i < logDTO.ParameterList.Count; i++)
            {
                LogParameterDTO dto = logDTO.ParameterList[i];
                LogParameter parameter = new LogParameter();
                // The index is the parameter's position in ParameterList. ReadLog relies on this
                // when it resolves each item's ParameterIndex back into its parameter list.
                parameter.Index = i;
                parameter.GraphStateValue = dto.GraphStateValue;
                parameter.DeviceTemplateId = dto.DeviceTemplateId;
                parameter.DeviceId = dto.DeviceId;
                parameter.ParameterDescriptorId = dto.ParameterDescriptorId;
                parameter.IsGraphEnabled = dto.IsGraphEnabled;
                parameter.ModuleBusId = dto.ModuleBusId;
                parameter.HeatingCircuit = dto.HeatingCircuit;
                parameter.ConverterTemplateId = dto.ConverterTemplateId;
                log.ParameterList.Add(parameter);
            }
            foreach (LogItemDTO item in logDTO.LogItems)
            {
                // Each value is stored as text. IndexOf gives the position of the item's parameter
                // in ParameterList, which is the same position written as that parameter's Index
                // above.
                log.LogItems.Add(new LogItem(item.Value.Timestamp, Convert.ToString(item.Value.Value),
                    logDTO.ParameterList.IndexOf(item.LogParameter)));
            }
            Log.WriteToFile(path, log);
        }

        /// <summary>
        /// Names, units and converter ids come from the current system configuration.
        /// </summary>
        public LogDTO ReadLog(string path, bool configurationOnly)
        {
            IParameterService parameterService = ParameterServiceFactory.ParameterServiceInstance;
            IBusconfigService busconfigService = BusconfigServiceFactory.BusconfigServiceInstance;
            Log log = Log.ReadFromFile(path, configurationOnly);
            LogDTO logDTO = new LogDTO();
            logDTO.Version = log.Version;
            logDTO.TimeInterval = log.TimeInterval;
            logDTO.IntervalTimeBase = log.IntervalTimeBase;
            foreach (LogParameter parameter in log.ParameterList)
            {
                AbstractParameterDescriptor pd = parameterService.GetParameterDescriptorById(parameter.ParameterDescriptorId);
                // Parameters of the controller's data logger have no device template.
                DeviceTemplate.DeviceTemplate template = parameter.DeviceTemplateId == null ? null
                    : DeviceTemplateServiceFactory.DeviceTemplateServiceInstance.FindDeviceTemplateById(parameter.DeviceTemplateId);
                LogParameterDTO dto = LogParameterAssembler.CreateDTO(template, pd,
                    ConverterTemplateServiceFactory.ConverterTemplateServiceInstance.FindConverterTemplate(parameter.ConverterTemplateId),
                    parameter.ModuleBusId.GetValueOrDefault(), parameter.HeatingCircuit, logDTO.ParameterList.Count);
                dto.DeviceId = parameter.DeviceId;
                dto.IsGraphEnabled = parameter.IsGraphEnabled;
                dto.GraphStateValue = parameter.GraphStateValue;
                // A device no longer on the bus gives null here. Its name then stays the one
                // CreateDTO took from the template, or stays unset when there is no template.
                Device device = busconfigService.FindDeviceById(parameter.DeviceId);
                if (device != null)
                {
                    dto.DeviceName = busconfigService.GetDeviceDisplayText(device);
                }
                logDTO.ParameterList.Add(dto);
            }
            foreach (LogItem item in log.LogItems)
            {
                // ParameterIndex is a position in the list built above, which follows the file's
                // parameter order.
                LogParameterDTO dto = logDTO.ParameterList[item.ParameterIndex];
                AbstractParameterDescriptor pd = parameterService.GetParameterDescriptorById(dto.ParameterDescriptorId);
                // The stored text is turned back into a value using the descriptor's current value
                // type and unit, and every value read back gets the state OK.
                logDTO.LogItems.Add(new LogItemDTO(ServiceCommon.ServiceCommon.CreateParameterValueDTO(item.Value,
                    ValueState.OK, pd.ValueType, item.Timestamp, pd.Unit), dto));
            }
            return logDTO;
        }

        /// <summary>
        /// Converter ids unknown to the converter service are left out.
        /// </summary>
        public List<ParameterValueDTO> ReadValues(List<String> converterIdList)
        {
            IConverterService converterService = ConverterServiceFactory.ConverterServiceInstance;
            List<AbstractElsterValueConverter> converterList = new List<AbstractElsterValueConverter>();
            foreach (String converterId in converterIdList)
            {
                // Unknown ids are logged and skipped, so the returned list can be shorter than the
                // id list. Callers must therefore match values by converter id, not by position.
                AbstractElsterValueConverter conv = converterService.FindConverter(converterId);
                if (conv == null)
                {
                    logger.Error(string.Format("Kein Converter mit der Id '{0}'", converterId));
                    continue;
                }
                converterList.Add(conv);
            }
            return converterService.ReadValues(converterList);
        }

        /// <summary>
        /// One line per value: time, device, parameter, value and unit, separated by semicolons.
        /// </summary>
        public void ExportLogDataAsCSV(String path, LogDTO log)
        {
            CSDictionary.Wordbook wb = CSDictionary.Wordbook.getInstance();
            // An existing file is overwritten, and the file is written as UTF-8.
            using (StreamWriter writer = new StreamWriter(path, false, Encoding.UTF8))
            {
                // The header texts go through the Wordbook. A key with no entry, or a lookup
                // before the dictionary is read, writes the German key itself.
                writer.WriteLine(string.Join(";", wb.GetDictionaryText("Zeit"), wb.GetDictionaryText("Gerät"),
                    wb.GetDictionaryText("Parameter"), wb.GetDictionaryText("Wert"), wb.GetDictionaryText("Einheit")));
                foreach (LogItemDTO item in log.LogItems)
                {
                    // The timestamp always uses the fixed pattern year-month-day, 24-hour time.
                    // The unit column is the parameter's UnitStr.
                    writer.WriteLine(string.Join(";", item.Value.Timestamp.ToString("yyyy-MM-dd HH:mm:ss"),
                        item.LogParameter.DeviceName, item.LogParameter.ParameterName,
                        ProtocolCommon.Util.ToDisplayValue(item.Value), item.LogParameter.UnitStr));
                }
            }
        }

        public bool IsConnected()
        {
            // This only reports the converter service's own connection flag.
            return ConverterServiceFactory.ConverterServiceInstance.IsConnected;
        }
    }
}
