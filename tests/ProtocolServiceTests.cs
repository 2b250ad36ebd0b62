using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BusconfigService;
using CoCoDTOObjects;
using CoCoDTOServiceImpl;
using CommonDTO;
using ProtocolCommon;
using ProtocolDTO;
using ProtocolServiceInterface;
using Startup;
using Xunit;

/// <summary>
/// The protocol service (loaded by name, as the protocol window gets it) and the CoCo service, on
/// the shipped system-config and the device stand-in, joined as the start joins them.
/// </summary>
public class ProtocolServiceTests
{
	/// <summary>
	/// The test output folder, which holds the shipped system-config.
	/// </summary>
	static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;

	readonly IProtocolService service;
	readonly CoCoDTOService.CoCoDTOService coco;
	readonly CoCoDevice.StandIn device;

	public ProtocolServiceTests()
	{
		// No third argument and false for encryption, so the plain shipped templates are read.
		Init.InitAll(Root, StartupTests.NewFolder(), null, false);
		device = BusScan.AttachStandInAndCreateDevices();
		service = ProtocolServiceFactory.ProtocolServiceInstance;
		coco = CoCoDTOServiceFactory.getInstance();
	}

	static DateTime ToSeconds(DateTime t)
	{
		// Drops everything below the second: 10:00:00.734 becomes 10:00:00, since a recording read
		// back holds whole seconds only.
		return t.AddTicks(-(t.Ticks % TimeSpan.TicksPerSecond));
	}

	/// <summary>Every parameter of every device, each selected twice (group and parameter).</summary>
	List<LogParameterDTO> AllParameters()
	{
		List<ParameterSelectionDTO> selection = service.GetParameterGroupList().SelectMany(g => g.ParameterList).ToList();
		return service.GetParameterConfigList(selection.Concat(selection).ToList());
	}

	[Fact]
	public void ParameterGroupsAreTheDevicesOnTheBus()
	{
		List<ParameterGroupSelectionDTO> groups = service.GetParameterGroupList();

		IBusconfigService busconfig = BusconfigServiceFactory.BusconfigServiceInstance;
		// Group names are the bus config's device display texts, in the same order.
		Assert.Equal(busconfig.DeviceList.Select(busconfig.GetDeviceDisplayText), groups.Select(g => g.GroupName));
		ParameterGroupSelectionDTO controller = groups.Single(g => g.GroupName == "Heizungsregler <1>");
		Assert.Equal(new[] { "Außentemperatur", "Vorlauftemperatur", "Speichertemperatur", "Heizkurve", "Betriebsstunden" },
			controller.ParameterList.Select(p => p.ParameterName));
		Assert.Contains("P_VORLAUFTEMP-T_VORLAUFTEMP-X-1", controller.ParameterList.Select(p => p.ConverterId));
	}

	[Fact]
	public void RecordingWrittenAndReadBackKeepsParametersAndItems()
	{
		List<LogParameterDTO> parameters = AllParameters();
		List<ParameterValueDTO> values = service.ReadValues(parameters.Select(p => p.ConverterId).ToList());
		LogDTO log = new LogDTO { TimeInterval = 5, IntervalTimeBase = IntervalTimeBase.s, ParameterList = parameters };
		// Pairs value i with parameter i, which holds only while ReadValues returns one value per
		// id in order; unknown ids would be dropped and shift the pairs.
		for (int i = 0; i < values.Count; i++)
		{
			log.LogItems.Add(new LogItemDTO(values[i], parameters[i]));
		}
		string path = Path.Combine(StartupTests.NewFolder(), "aufzeichnung.cslog");

		service.WriteLog(path, log);
		LogDTO read = service.ReadLog(path, false);

		// The log was set with IntervalTimeBase.s, yet the file holds Second and reads back equal
		// to IntervalTimeBase.Second.
		Assert.Contains("<IntervalTimeBase>Second</IntervalTimeBase>", File.ReadAllText(path));
		Assert.Equal(IntervalTimeBase.Second, read.IntervalTimeBase);
		Assert.Equal(parameters.Select(p => new { p.ConverterId, p.ParameterName, p.DeviceName, p.UnitStr }),
			read.ParameterList.Select(p => new { p.ConverterId, p.ParameterName, p.DeviceName, p.UnitStr }));
		// Stored timestamps are cut to whole seconds before the compare, and values are compared
		// in display form.
		Assert.Equal(log.LogItems.Select(i => new { i.LogParameter.ConverterId, V = Util.ToDisplayValue(i.Value), T = ToSeconds(i.Value.Timestamp) }),
			read.LogItems.Select(i => new { i.LogParameter.ConverterId, V = Util.ToDisplayValue(i.Value), T = i.Value.Timestamp }));
		// Both sides use decimal.ToString, so the decimal separator follows the same culture.
		Assert.Contains(read.LogItems, i => Util.ToDisplayValue(i.Value) == 45.2m.ToString());
		// With true, ReadLog returns no log items for the same file.
		Assert.Empty(service.ReadLog(path, true).LogItems);
	}

	[Fact]
	public void ExportWritesOneLinePerValue()
	{
		LogParameterDTO flow = AllParameters().Single(p => p.ParameterDescriptorId == "P_VORLAUFTEMP");
		ParameterValueDTO value = service.ReadValues(new List<string> { flow.ConverterId }).Single();
		LogDTO log = new LogDTO { ParameterList = new List<LogParameterDTO> { flow } };
		log.LogItems.Add(new LogItemDTO(value, flow));
		string path = Path.Combine(StartupTests.NewFolder(), "export.txt");

		service.ExportLogDataAsCSV(path, log);

		// A header row, then one semicolon-separated line per item: time as yyyy-MM-dd HH:mm:ss,
		// device display text, parameter name, value and unit.
		Assert.Equal(new[]
		{
			"Zeit;Gerät;Parameter;Wert;Einheit",
			value.Timestamp.ToString("yyyy-MM-dd HH:mm:ss") + ";Heizungsregler <1>;Vorlauftemperatur;" + 45.2m + ";°C",
		}, File.ReadAllLines(path));
	}

	[Fact]
	public void ReadValuesLeavesOutUnknownConverters()
	{
		List<ParameterValueDTO> values = service.ReadValues(new List<string> { "fehlt", "P_VORLAUFTEMP-T_VORLAUFTEMP-X-1" });

		// The unknown id "fehlt" gives no entry at all, so one value comes back for two ids.
		Assert.Equal(45.2m, Assert.Single(values).Value);
	}

	[Fact]
	public void DataLoggerReplayGivesItemsOfTheHeadersChannels()
	{
		OfflineLogParameterDTO header;
		Assert.False(coco.getOfflineLogParameterDTO(out header).Error);
		int pages;
		coco.getLogItemPageCount(out pages);
		IList<LogItemDTO> items;
		Assert.False(coco.getLogItemDTOs(out items, 0).Error);

		Assert.Equal(60, header.SampleRateSec);
		Assert.Equal(new DateTime(2024, 5, 17, 10, 0, 0), header.CoCoSystemTime);
		Assert.Equal(new[] { "P_VORLAUFTEMP", "P_SPEICHERTEMP", "P_PUMPE_EIN" }, header.ParameterList.Select(p => p.ParameterDescriptorId));
		Assert.Equal(1, pages);
		DateTime ten = new DateTime(2024, 5, 17, 10, 0, 0);
		// Items come per sample time, one per channel in header order, and the timestamp steps by
		// the sample rate: 10:00, then 10:01.
		Assert.Equal(new object[]
		{
			new { P = "P_VORLAUFTEMP", V = (object)45m, T = ten }, new { P = "P_SPEICHERTEMP", V = (object)52m, T = ten },
			new { P = "P_PUMPE_EIN", V = (object)true, T = ten },
			new { P = "P_VORLAUFTEMP", V = (object)46m, T = ten.AddMinutes(1) }, new { P = "P_SPEICHERTEMP", V = (object)51m, T = ten.AddMinutes(1) },
			new { P = "P_PUMPE_EIN", V = (object)false, T = ten.AddMinutes(1) },
		}, items.Select(i => (object)new { P = i.LogParameter.ParameterDescriptorId, V = i.Value.Value, T = i.Value.Timestamp }));
	}

	[Fact]
	public void DataLoggerChannelWithoutConverterLeavesOutItsPoints()
	{
		byte[] header = device.GetBlock(5119);
		header[46 + 2] = 0x7F; // channel 0: a telegram number no converter reads
		device.SetBlock(5119, header);

		OfflineLogParameterDTO offline;
		coco.getOfflineLogParameterDTO(out offline);
		IList<LogItemDTO> items;
		coco.getLogItemDTOs(out items, 0);

		// Only channel 0 drops out, from the parameter list and from each sample; the remaining
		// channels keep their order.
		Assert.Equal(new[] { "P_SPEICHERTEMP", "P_PUMPE_EIN" }, offline.ParameterList.Select(p => p.ParameterDescriptorId));
		Assert.Equal(new object[] { 52m, true, 51m, false }, items.Select(i => i.Value.Value));
		Assert.Equal(new[] { "P_SPEICHERTEMP", "P_PUMPE_EIN", "P_SPEICHERTEMP", "P_PUMPE_EIN" }, items.Select(i => i.LogParameter.ParameterDescriptorId));
	}

	[Fact]
	public void DataLoggerReplayIsSavedAndReadBack()
	{
		OfflineLogParameterDTO header;
		coco.getOfflineLogParameterDTO(out header);
		IList<LogItemDTO> items;
		coco.getLogItemDTOs(out items, 0);
		string path = Path.Combine(StartupTests.NewFolder(), "datenlogger.cslog");

		// The replay's header parameters and items are written as an ordinary recording, with the
		// LogDTO's other settings left at their defaults.
		service.WriteLog(path, new LogDTO { ParameterList = header.ParameterList, LogItems = items.ToList() });
		LogDTO read = service.ReadLog(path, false);

		Assert.Equal(items.Select(i => new { i.LogParameter.ConverterId, i.Value.Value }),
			read.LogItems.Select(i => new { i.LogParameter.ConverterId, i.Value.Value }));
	}

	[Fact]
	public void UnsetDataLoggerHeaderIsAnError()
	{
		device.SetBlock(5119, new byte[256]);

		OfflineLogParameterDTO header;
		// A header block of 256 zero bytes makes the read report Error.
		Assert.True(coco.getOfflineLogParameterDTO(out header).Error);
	}

	[Fact]
	public void CommunicationSettingsAreReadAndWrittenBack()
	{
		CommunicationResetDTO settings;
		Assert.False(coco.getCommunicationResetDTO(out settings).Error);
		Assert.Equal("CoCo Testanlage", settings.DeviceName);
		Assert.Equal(new byte[] { 192, 0, 2, 10 }, settings.IpAddress);
		Assert.Equal(new byte[] { 0x00, 0x1A, 0x2B, 0x3C, 0x4D, 0x5E }, settings.MacAddress);
		Assert.Equal(new[] { 64, 4001, 255 }, new[] { settings.Ttl, settings.Portnumber, settings.Buskennung });

		settings.DeviceName = "Heizraum";
		settings.Portnumber = 4002;
		// Only the name and port change; the rest is written back as read.
		Assert.False(coco.setCommunicationResetDTO(settings).Error);
		CommunicationResetDTO again;
		coco.getCommunicationResetDTO(out again);

		Assert.Equal("Heizraum", again.DeviceName);
		Assert.Equal(4002, again.Portnumber);
		Assert.Equal(settings.MacAddress, again.MacAddress);
		// The MAC is kept both in the DTO and in the device: block 5108 holds its last byte at
		// offset 30.
		Assert.Equal(0x5E, device.GetBlock(5108)[30]);
	}

	[Fact]
	public void EventFilterIsReadAndWrittenBack()
	{
		EWIListDTO filter;
		Assert.False(coco.getEWIListDTO(out filter).Error);
		Assert.True(filter.AllErrorWithSMS);
		// A null ErrorID is an entry with no error code set.
		Assert.Equal(new int?[] { 3, 17, null }, filter.EwiDTOs.Take(3).Select(e => e.ErrorID));
		Assert.Equal(new int?[] { 101, 201 }, new[] { filter.EwiDTOs[0].WarningID, filter.EwiDTOs[0].InfoID });

		filter.EwiDTOs[1].ErrorID = null;
		filter.EwiDTOs[2].InfoID = 7;
		filter.AllErrorWithSMS = false;
		Assert.False(coco.setEWIListDTO(filter).Error);
		EWIListDTO again;
		coco.getEWIListDTO(out again);

		Assert.False(again.AllErrorWithSMS);
		// Clearing entry 1's ErrorID and setting entry 2's InfoID both survive the write and the
		// read.
		Assert.Equal(new int?[] { 3, null, null }, again.EwiDTOs.Take(3).Select(e => e.ErrorID));
		Assert.Equal(7, again.EwiDTOs[2].InfoID);
	}
}
