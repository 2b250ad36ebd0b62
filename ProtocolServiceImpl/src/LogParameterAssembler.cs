using CommunicationElsterDeclarations;
using ConverterTemplate;
using Declarations;
using ParameterDescriptors;
using ProtocolDTO;

namespace ProtocolServiceImpl
{
    /// <summary>
    /// Builds the LogParameterDTO of a parameter from its descriptor and converter template.
    /// </summary>
    public class LogParameterAssembler
    {
        /// <summary>
        /// template and hc may be null (the controller's data logger knows neither). The converter
        /// id is made as the bus configuration makes it, so online values find their parameter.
        /// </summary>
        public static LogParameterDTO CreateDTO(DeviceTemplate.DeviceTemplate template, AbstractParameterDescriptor pd,
            ConverterBaseTemplate converter, int busId, HeatingCircuit? hc, int index)
        {
            LogParameterDTO dto = new LogParameterDTO();
            dto.ParameterName = pd.Name;
            dto.ParameterDescriptorId = pd.Id;
            dto.Unit = pd.Unit;
            dto.SwitchedUnit = UnitUtil.GetMappedUnit(pd.Unit, true);
            if (pd is OnOffParameterDecsriptor)
            {
                dto.GraphStateValue = ((OnOffParameterDecsriptor)pd).GraphStateValue;
            }
            dto.ConverterTemplateId = converter.Id;
            dto.ModuleBusId = busId;
            dto.HeatingCircuit = hc;
            dto.Index = index;
            if (template != null)
            {
                dto.DeviceTemplateId = template.DeviceTemplateId;
                dto.DeviceName = template.GetDeviceName();
            }
            dto.ConverterId = Converter.Util.CreateUniqueConverterId(pd.Id, converter.Id, hc, busId);
            return dto;
        }
    }
}
