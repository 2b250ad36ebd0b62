/*
 * Describes one logged parameter: its source device and module, its name, its value text, its
 * units and graph settings. The nested Comparer orders parameters by device name, then module bus
 * id, then parameter name. Properties marked Browsable(false) are hidden from property grids,
 * which leaves name, graph flag, module bus id, device name, value text and unit text visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CommunicationElsterDeclarations;
using Declarations;

namespace ProtocolDTO
{
	public class LogParameterDTO
	{
		/// <summary>
		/// Name and device fields start as empty strings rather than null; the converter, template
		/// and value fields start null.
		/// </summary>
		private string parameterDescriptorId = "";
		private string name = "";
		private int? moduleBusId = null;
		private Unit? unit = null;
		private Unit? switchedUnit = null;
		private HeatingCircuit? heatingCircuit = null;
		private string deviceName = "";
		private string deviceId = "";
		private string converterId;
		private string converterTemplateId;
		private string value;
		private bool isGraphEnabled;
		private string deviceTemplateId;
		private int index;

		private decimal? graphStateValue;

		public class Comparer : IComparer<LogParameterDTO>
		{
			/// <summary>
			/// Module bus ids break a tie only when both are set; if either is null, names decide.
			/// Example: same device, ids 3 and 5 give -2, so lhs sorts first.
			/// </summary>
			public int Compare(LogParameterDTO lhs, LogParameterDTO rhs)
			{
				// String.Compare uses the current culture and sorts null before any string.
				int val = String.Compare(lhs.DeviceName, rhs.DeviceName);
				if (val == 0)
				{
					if (lhs.ModuleBusId != null && rhs.ModuleBusId != null)
						val = lhs.ModuleBusId.Value - rhs.ModuleBusId.Value;
				}
				if (val == 0)
					val = String.Compare(lhs.ParameterName, rhs.ParameterName);
				return val;
			}
		}

		public string ParameterName
		{
			get { return name; }
			set { name = value; }
		}

		public bool IsGraphEnabled
		{
			get { return isGraphEnabled; }
			set { isGraphEnabled = value; }
		}

		public int? ModuleBusId
		{
			get { return moduleBusId; }
			set { moduleBusId = value; }
		}

		public string DeviceName
		{
			get { return deviceName; }
			set { deviceName = value; }
		}

		public string ValueStr
		{
			get { return value; }
			set { this.value = value; }
		}

		public string UnitStr
		{
			get
			{
				// Read-only and built by UnitUtil from both the base and switched unit; change
				// Unit or SwitchedUnit to alter it.
				return UnitUtil.ToUnitStr(unit, switchedUnit);
			}
		}

		[Browsable(false)]
		public decimal? GraphStateValue
		{
			get { return graphStateValue; }
			set { graphStateValue = value; }
		}

		[Browsable(false)]
		public Unit? Unit
		{
			get { return unit; }
			set { unit = value; }
		}

		[Browsable(false)]
		public Unit? SwitchedUnit
		{
			get { return switchedUnit; }
			set { switchedUnit = value; }
		}

		/// <summary>
		/// Returns the switched unit when one is set, otherwise the base unit, which may itself be
		/// null.
		/// </summary>
		public Unit? GetResultingUnit()
		{
			if (switchedUnit != null)
				return switchedUnit;
			return Unit;
		}

		[Browsable(false)]
		public int Index
		{
			get { return index; }
			set { index = value; }
		}

		[Browsable(false)]
		public string DeviceTemplateId
		{
			get { return deviceTemplateId; }
			set { deviceTemplateId = value; }
		}
		[Browsable(false)]
		public string DeviceId
		{
			get { return deviceId; }
			set { deviceId = value; }
		}
		[Browsable(false)]
		public string ParameterDescriptorId
		{
			get { return parameterDescriptorId; }
			set { parameterDescriptorId = value; }
		}

		[Browsable(false)]
		public HeatingCircuit? HeatingCircuit
		{
			get { return heatingCircuit; }
			set { heatingCircuit = value; }
		}

		[Browsable(false)]
		public string ConverterTemplateId
		{
			get { return converterTemplateId; }
			set { converterTemplateId = value; }
		}

		[Browsable(false)]
		public string ConverterId
		{
			get { return converterId; }
			set { converterId = value; }
		}
	}
}
