/*
 * Names a group of selected parameters and holds its list, which starts empty.
 */
using System.Collections.Generic;
namespace ProtocolDTO
{
	public class ParameterGroupSelectionDTO
	{
		public ParameterGroupSelectionDTO(string groupname)
		{
			this.groupname = groupname;
		}
		/// <summary>
		/// Leaves the group name null and is reachable only from inside the class or through
		/// reflection.
		/// </summary>
		private ParameterGroupSelectionDTO()
		{
		}
		private string groupname;

		private List<ParameterSelectionDTO> parameterList = new List<ParameterSelectionDTO>();
		public List<ParameterSelectionDTO> ParameterList
		{
			get { return parameterList; }
			set { parameterList = value; }
		}

		public string GroupName
		{
			get { return groupname; }
			set { groupname = value; }
		}
	}
}
