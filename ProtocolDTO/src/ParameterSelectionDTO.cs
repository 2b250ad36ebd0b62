/*
 * Identifies one selected parameter by converter id, device template id, device id and parameter
 * name, all set through the constructor and changeable afterwards.
 */
namespace ProtocolDTO
{
	public class ParameterSelectionDTO
	{
		/// <summary>
		/// Argument order differs from field order: converter id comes first and parameter name
		/// last, so positional calls must follow this signature.
		/// </summary>
		public ParameterSelectionDTO(string converterId, string deviceTemplateId, string deviceId, string parameterName)
		{
			this.parameterName = parameterName;
			this.converterId = converterId;
			this.deviceId = deviceId;
			this.deviceTemplateId = deviceTemplateId;
		}
		
		/// <summary>
		/// Leaves all four ids null and is reachable only from inside the class or through
		/// reflection.
		/// </summary>
		private ParameterSelectionDTO()
		{
		}
		
		private string parameterName;
		
		private string deviceId;
		
		private string deviceTemplateId;

		private string converterId;

		public string ConverterId
		{
			get { return converterId; }
			set { converterId = value; }
		}

		public string DeviceTemplateId
		{
			get { return deviceTemplateId; }
			set { deviceTemplateId = value; }
		}

		public string ParameterName
		{
			get { return parameterName; }
			set { parameterName = value; }
		}
		
		public string DeviceId
		{
			get { return deviceId; }
			set { deviceId = value; }
		}
	}
}
