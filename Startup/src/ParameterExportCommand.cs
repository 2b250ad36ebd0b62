using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BusconfigService;
using CSDictionary;
using Converter;
using Declarations;
using ParameterExport;

namespace Startup
{
	/// <summary>
	/// The main window's parameter export: the current parameters of every device on the bus,
	/// written in the export's fixed text format to the file the user picks.
	/// </summary>
	public class ParameterExportCommand
	{
		/// <summary>
		/// One group a device (its display text), one parameter a converter: the parameter's name,
		/// the value read now through the converter service and its unit.
		/// </summary>
		public static List<ParameterGroup> CreateGroups()
		{
			IBusconfigService busconfig = BusconfigServiceFactory.BusconfigServiceInstance;
			IConverterService converterService = ConverterServiceFactory.ConverterServiceInstance;
			List<ParameterGroup> groups = new List<ParameterGroup>();
			foreach (Device device in busconfig.DeviceList)
			{
				ParameterGroup group = new ParameterGroup(busconfig.GetDeviceDisplayText(device), device.Id);
				foreach (AbstractElsterValueConverter converter in device.ConverterList)
				{
					Unit? unit = converter.ParameterDescriptor.Unit;
					string value = ProtocolCommon.Util.ToDisplayValue(converterService.ReadValue(converter));
					group.AddParameter(new Parameter(converter.ParameterDescriptor.Name, value, UnitUtil.ToUnitStr(unit, UnitUtil.GetMappedUnit(unit, true)) ?? ""));
				}
				groups.Add(group);
			}
			return groups;
		}

		public static void Export(IWin32Window owner)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = Wordbook.getInstance().GetDictionaryText("Textdatei") + " (*.txt)|*.txt";
				if (dialog.ShowDialog(owner) == DialogResult.OK)
				{
					new ParameterExportService().DumpParameter(CreateGroups(), dialog.FileName, null);
				}
			}
		}
	}
}
