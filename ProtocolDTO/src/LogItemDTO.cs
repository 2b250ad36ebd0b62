/*
 * Pairs one recorded ParameterValueDTO with the LogParameterDTO it belongs to.
 */
using CommonDTO;
namespace ProtocolDTO
{
	public class LogItemDTO
	{
		public LogItemDTO(ParameterValueDTO value, LogParameterDTO logParameter)
		{
			this.value = value;
			this.logParameter = logParameter;
		}
	
		private ParameterValueDTO value;
		
		public ParameterValueDTO Value
		{
			get { return value; }
			// In the setter, value is the incoming argument, so this. is needed to reach the
			// field.
			set { this.value = value; }
		}

		private LogParameterDTO logParameter;
		
		public LogParameterDTO LogParameter
		{
			get { return logParameter; }
			set { logParameter = value; }
		}
	}
}
