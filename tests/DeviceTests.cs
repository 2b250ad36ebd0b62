/*
 * Tests the device layer over StandIn: the bus scan that turns modules into devices and
 * converters, converter reads and writes of each value kind, and the states given when the bus
 * stays silent or is gone. It also checks the large telegram layout and the application settings.
 * Bus loads device.xml, parameter.xml and converter.xml once and keeps them while the service
 * singletons still hold the same objects. Start attaches a StandIn whose memory is read fresh from
 * its data file and creates the devices, so a write in one test never carries into the next. Read
 * and Write wrap the converter service in a ParameterValueDTO.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using BusconfigService;
using CoCoDevice;
using CommonDTO;
using CommunicationElsterDeclarations;
using CommunicationService;
using Converter;
using ConverterTemplate;
using DeviceTemplate;
using ParameterDescriptors;
using ParameterServiceInterface;
using Startup;
using Utilities;
using Xunit;

/// <summary>
/// The shipped device.xml, parameter.xml and converter.xml, with the device stand-in on the bus.
/// </summary>
static class Bus
{
	/// <summary>
	/// The output folder, which LoadConfig also makes the working directory.
	/// </summary>
	public static readonly string Root = AppDomain.CurrentDomain.BaseDirectory;
	static readonly string SystemConfig = Path.Combine(Root, "system-config");

	/// <summary>
	/// The configurations last loaded here, compared by reference with what the services hold now.
	/// </summary>
	static DeviceTemplateConfig devices;
	static ParameterDescriptorConfig parameters;
	static ConverterTemplateConfig converters;

	/// <summary>
	/// Loads the three files, unless the services still hold what was loaded here last (other
	/// tests load other configurations into the same singletons).
	/// </summary>
	public static void LoadConfig()
	{
		// CodeDom finds ConverterTemplate.dll in the current directory
		Directory.SetCurrentDirectory(Root);
		// On the first call, or when any service holds another object, all three files are loaded
		// again.
		if (devices != null
			&& DeviceTemplateServiceFactory.DeviceTemplateServiceInstance.DeviceTemplateConfig == devices
			&& ParameterServiceFactory.ParameterServiceInstance.ParameterDescriptorConfig == parameters
			&& ConverterTemplateServiceFactory.ConverterTemplateServiceInstance.ConverterTemplateConfig == converters)
		{
			return;
		}
		Init.InitDeviceTemplateConfig(Path.Combine(SystemConfig, "device.xml"), false);
		Init.InitParameterSystemConfig(Path.Combine(SystemConfig, "parameter.xml"), false);
		Init.InitParameterConverterTemplateConfig(Path.Combine(SystemConfig, "converter.xml"), false);
		devices = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance.DeviceTemplateConfig;
		parameters = ParameterServiceFactory.ParameterServiceInstance.ParameterDescriptorConfig;
		converters = ConverterTemplateServiceFactory.ConverterTemplateServiceInstance.ConverterTemplateConfig;
	}

	/// <summary>
	/// A fresh stand-in (memory from its data file) on the bus, and the devices made from it.
	/// </summary>
	public static StandIn Start()
	{
		LoadConfig();
		// Reset before each start, so readings come in the default unit whatever an earlier test
		// selected.
		ApplicationStatus.IsFahrenheitSelected = false;
		StandIn device = StandIn.Attach();
		// Builds the devices from the modules this StandIn reports.
		BusScan.CreateDevices(device);
		return device;
	}

	public static IConverterService Converters
	{
		get { return ConverterServiceFactory.ConverterServiceInstance; }
	}

	public static ParameterValueDTO Read(string converterId)
	{
		ParameterValueDTO dto = new ParameterValueDTO(converterId);
		// The DTO is passed by ref, so the one returned is whatever the service left in it.
		Converters.ReadValue(ref dto);
		return dto;
	}

	public static ParameterValueDTO Write(string converterId, object value)
	{
		ParameterValueDTO dto = new ParameterValueDTO(converterId);
		dto.Value = value;
		Converters.WriteValue(ref dto);
		return dto;
	}
}

public class DeviceTests : IDisposable
{
	public void Dispose()
	{
		// This static status is changed by the Fahrenheit and application data tests and read by
		// all the others, so it is reset after each test.
		ApplicationStatus.IsFahrenheitSelected = false;
		// Leaves no handler on the telegram events, so a test that fails midway does not leave its
		// StandIn answering.
		StandIn.Detach();
	}

	#region bus scan

	[Fact]
	public void TheBusScanMakesOneDeviceThroughEachAssemblerKind()
	{
		StandIn device = Bus.Start();
		IBusconfigService busconfig = BusconfigServiceFactory.BusconfigServiceInstance;

		// Maps each device id to its display text, so the whole set is compared in one assertion.
		Dictionary<string, string> texts = busconfig.DeviceList.ToDictionary(d => d.Id, d => busconfig.GetDeviceDisplayText(d));
		Assert.Equal(new Dictionary<string, string>
		{
			{ "Heizungsregler-1", "Heizungsregler <1>" },   // OneBusId, standard text
			{ "Anlage", "Anlage <3>" },                     // OneDevice, smallest bus id
			{ "Pumpengruppe-42", "Pumpengruppe <7>" },      // ModuleId: pumps only, the first pump's bus id
			{ "Raumregler-9", "Raumregler <9>" },           // Rxx
		}, texts);

		Assert.IsType<DeviceAssemblerOneBusId>(busconfig.GetDeviceById("Heizungsregler-1").DeviceTemplate.DeviceAssembler);
		Assert.IsType<DeviceAssemblerOneDevice>(busconfig.GetDeviceById("Anlage").DeviceTemplate.DeviceAssembler);
		Assert.IsType<DeviceAssemblerModuleId>(busconfig.GetDeviceById("Pumpengruppe-42").DeviceTemplate.DeviceAssembler);
		Assert.IsType<DeviceAssemblerRxx>(busconfig.GetDeviceById("Raumregler-9").DeviceTemplate.DeviceAssembler);
		Assert.IsType<DeviceDisplayTextMinBusIdFormatter>(busconfig.GetDeviceById("Anlage").DeviceTemplate.DisplayTextFormatter);

		// The software number comes from the scanned module on bus 1.
		Assert.Equal(100, busconfig.GetDeviceById("Heizungsregler-1").SoftwareNumber);
		Assert.Equal(3, busconfig.GetDeviceById("Anlage").BusAddressInfoList.Count);

		CoCoInfo coco = busconfig.GetCoCoInfo();
		Assert.Equal(ConnectedCoCo.eCoCoCan, coco.CocoType);
		Assert.Equal(500, coco.Softwarenumber);
		Assert.Equal(12, coco.Softwareversion);
	}

	[Fact]
	public void TheBusScanMakesTheExpectedConverters()
	{
		Bus.Start();
		IBusconfigService busconfig = BusconfigServiceFactory.BusconfigServiceInstance;
		// Sorted ordinally, so the expected arrays do not depend on the order in which converters
		// are made.
		Func<string, string[]> idsOf = id => busconfig.GetDeviceById(id).ConverterList.Select(c => c.Id).OrderBy(s => s, StringComparer.Ordinal).ToArray();

		Assert.Equal(new[] {
			"P_AUSSENTEMP-T_AUSSENTEMP-X-1",
			"P_BETRIEBSSTUNDEN-T_BETRIEBSSTUNDEN-X-1",
			"P_HEIZKURVE-T_HEIZKURVE-X-1",
			"P_SPEICHERTEMP-T_SPEICHERTEMP-X-1",
			"P_VORLAUFTEMP-T_VORLAUFTEMP-X-1" }, idsOf("Heizungsregler-1"));
		// HC1 = the first remote control, HC2 = the last
		Assert.Equal(new[] {
			"P_KESSELSOLLTEMP-T_KESSELSOLLTEMP-X-5",
			"P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC1-3",
			"P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC2-4",
			"P_WAERMEMENGE-T_WAERMEMENGE-X-5" }, idsOf("Anlage"));
		Assert.Equal(new[] {
			"P_PUMPE_EIN-T_PUMPE_EIN-X-7",
			"P_PUMPE_STOERUNG-T_PUMPE_STOERUNG-X-8" }, idsOf("Pumpengruppe-42"));
		Assert.Equal(new[] { "P_RAUMISTTEMP-T_RAUMISTTEMP-X-9" }, idsOf("Raumregler-9"));

		// every kind of converter is made, and the ConverterService has them all
		List<AbstractElsterValueConverter> all = Bus.Converters.ConverterList;
		// Twelve converters over the four devices: five, four, two and one.
		Assert.Equal(12, all.Count);
		Assert.Contains(all, c => c is NumericConverter16);
		Assert.Contains(all, c => c is BinaryReadOnlyConverter);
		Assert.Contains(all, c => c is NumericConverterMultiTgr);
		// The HC2 converter takes its circuit and its bus id from the remote control on bus 4.
		Assert.Equal(HeatingCircuit.HC2, Bus.Converters.FindConverter("P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC2-4").HeatingCircuit);
		Assert.Equal(4, Bus.Converters.FindConverter("P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC2-4").ModuleBusId);
	}

	[Fact]
	public void EveryAssemblerGroupsModulesItsOwnWay()
	{
		// Only the templates are needed here. No StandIn is attached, and the assemblers get
		// hand-made module lists.
		Bus.LoadConfig();
		DeviceTemplateConfig config = DeviceTemplateServiceFactory.DeviceTemplateServiceInstance.DeviceTemplateConfig;
		// Builds "id:busIds" for each device and sorts ordinally. Since '-' and '1' sort before
		// ':', "Heizungsregler-11:6" comes before "Heizungsregler-1:1,1" and "Anlage-12:6" before
		// "Anlage:3,4,5".
		Func<string, List<BusAddressInfo>, string[]> make = (templateId, infos) =>
		{
			DeviceTemplate.DeviceTemplate template = config.FindDeviceTemplateById(templateId);
			return template.DeviceAssembler.CreateDevices(template, infos)
				.Select(d => d.Id + ":" + string.Join(",", d.BusAddressInfoList.Select(i => i.BusId)))
				.OrderBy(s => s, StringComparer.Ordinal).ToArray();
		};

		// OneBusId: a device per bus id; a module with an identification gets its own; other software is left
		Assert.Equal(new[] { "Heizungsregler-11:6", "Heizungsregler-1:1,1", "Heizungsregler-2:2" }, make("HR", new List<BusAddressInfo>
		{
			new BusAddressInfo(ModuleType.TYPE_BEDIENMODUL, 1, -1, 0, 100, 1),
			new BusAddressInfo(ModuleType.TYPE_MISCHER_MODULE, 1, -1, 0, 100, 1),
			new BusAddressInfo(ModuleType.TYPE_BEDIENMODUL, 2, -1, 0, 100, 1),
			new BusAddressInfo(ModuleType.TYPE_BEDIENMODUL, 6, 11, 0, 100, 1),
			new BusAddressInfo(ModuleType.TYPE_BEDIENMODUL, 3, -1, 0, 999, 1),
		}));

		// ModuleId: a device per identification; none without one
		Assert.Equal(new[] { "Pumpengruppe-42:7,8", "Pumpengruppe-43:9" }, make("PG", new List<BusAddressInfo>
		{
			new BusAddressInfo(ModuleType.eSbmPUMP, 7, 42, 0, 300, 1),
			new BusAddressInfo(ModuleType.eMonoBaLaPumpe, 8, 42, 0, 300, 1),
			new BusAddressInfo(ModuleType.eSbmPUMP, 9, 43, 0, 300, 1),
			new BusAddressInfo(ModuleType.eSbmPUMP, 10, -1, 0, 300, 1),
		}));

		// OneDevice: identified modules apart, all the rest in one device named after the template
		Assert.Equal(new[] { "Anlage-12:6", "Anlage:3,4,5" }, make("ANL", new List<BusAddressInfo>
		{
			new BusAddressInfo(ModuleType.TYPE_REMOTE_CONTROL, 3, -1, 0, 200, 1),
			new BusAddressInfo(ModuleType.TYPE_REMOTE_CONTROL, 4, -1, 0, 200, 1),
			new BusAddressInfo(ModuleType.TYPE_SWITCH_MODULE, 5, -1, 0, 200, 1),
			new BusAddressInfo(ModuleType.TYPE_SWITCH_MODULE, 6, 12, 0, 200, 1),
		}));

		// Rxx: only modules whose TELEGR_ID is the template's DeviceId
		BusAddressInfo five = new BusAddressInfo(ModuleType.TYPE_RXX, 9, -1, 0, 400, 1);
		// TELEGR_ID is set by hand, as ScanBus adds it for a module that holds one. The module
		// named none has no such entry.
		five.AddTelegrData(TelegrammNumber.TELEGR_ID, 5);
		BusAddressInfo six = new BusAddressInfo(ModuleType.TYPE_RXX, 10, -1, 0, 400, 1);
		six.AddTelegrData(TelegrammNumber.TELEGR_ID, 6);
		BusAddressInfo none = new BusAddressInfo(ModuleType.TYPE_RXX, 11, -1, 0, 400, 1);
		// Only the module on bus 9, whose id is 5, gives a device.
		Assert.Equal(new[] { "Raumregler-9:9" }, make("RR", new List<BusAddressInfo> { five, six, none }));
	}

	#endregion bus scan

	#region live values

	[Fact]
	public void TheConvertersReadTheStandInsValues()
	{
		Bus.Start();
		// Reads every converter in one batch.
		List<ParameterValueDTO> values = Bus.Converters.ReadValues(Bus.Converters.ConverterList);
		Dictionary<string, object> byId = values.ToDictionary(v => v.ConverterId, v => v.Value);

		// Every state is Valid, including the outside temperature whose value is null.
		Assert.All(values, v => Assert.Equal(ValueState.Valid, v.ValueState));
		Assert.Equal(45.2m, byId["P_VORLAUFTEMP-T_VORLAUFTEMP-X-1"]);
		Assert.Equal(52.3m, byId["P_SPEICHERTEMP-T_SPEICHERTEMP-X-1"]);
		Assert.Equal(1.20m, byId["P_HEIZKURVE-T_HEIZKURVE-X-1"]);           // storage address
		Assert.Equal(1234m, byId["P_BETRIEBSSTUNDEN-T_BETRIEBSSTUNDEN-X-1"]); // extended telegram
		Assert.Equal(21.0m, byId["P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC1-3"]);
		Assert.Equal(19.5m, byId["P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC2-4"]);
		Assert.Equal(60.0m, byId["P_KESSELSOLLTEMP-T_KESSELSOLLTEMP-X-5"]);   // formula
		Assert.Equal(12345m, byId["P_WAERMEMENGE-T_WAERMEMENGE-X-5"]);        // two telegrams
		Assert.Equal(true, byId["P_PUMPE_EIN-T_PUMPE_EIN-X-7"]);
		Assert.Equal(false, byId["P_PUMPE_STOERUNG-T_PUMPE_STOERUNG-X-8"]);
		Assert.Equal(21.8m, byId["P_RAUMISTTEMP-T_RAUMISTTEMP-X-9"]);
		Assert.Null(byId["P_AUSSENTEMP-T_AUSSENTEMP-X-1"]);                  // 0x8000
	}

	[Fact]
	public void AValueWrittenThroughAConverterReadsBackTheSame()
	{
		StandIn device = Bus.Start();

		// 22.5 is written as 22.5 × 10 = 225.
		ParameterValueDTO written = Bus.Write("P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC1-3", 22.5m);
		Assert.Equal(ValueState.Valid, written.ValueState);
		Assert.Equal(22.5m, written.Value);
		// the telegram went to the first remote control, in tenths
		Assert.Equal(225, device.GetValue(ModuleType.TYPE_REMOTE_CONTROL, 3, (int)TelegrammNumber.RAUMSOLLTEMP));
		// The second remote control on bus 4 keeps its 195, so the write went to bus 3 alone.
		Assert.Equal(195, device.GetValue(ModuleType.TYPE_REMOTE_CONTROL, 4, (int)TelegrammNumber.RAUMSOLLTEMP));

		ParameterValueDTO read = Bus.Read("P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC1-3");
		Assert.Equal(ValueState.Valid, read.ValueState);
		Assert.Equal(22.5m, read.Value);
		Assert.Equal(19.5m, Bus.Read("P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC2-4").Value);
	}

	/// <summary>
	/// busValue is what the write must leave in StandIn memory. 1.35 × 100 = 135, 54321 fits 16
	/// bits unsigned, and (55.5 + 10) × 2 = 131. −12.3 in tenths is −123, which is held as 65536 −
	/// 123 = 65413 = 0xFF85. Number 512 does not fit the one-byte number field of a standard
	/// telegram.
	/// </summary>
	[Theory]
	[InlineData("P_HEIZKURVE-T_HEIZKURVE-X-1", "1.35", ModuleType.TYPE_BEDIENMODUL, 1, 64, 135)]                        // storage address, Int100
	[InlineData("P_BETRIEBSSTUNDEN-T_BETRIEBSSTUNDEN-X-1", "54321", ModuleType.TYPE_BEDIENMODUL, 1, 512, 54321)]         // extended, unsigned
	[InlineData("P_KESSELSOLLTEMP-T_KESSELSOLLTEMP-X-5", "55.5", ModuleType.TYPE_SWITCH_MODULE, 5, 21, 131)]              // formula (val + 10) * 2
	[InlineData("P_AUSSENTEMP-T_AUSSENTEMP-X-1", "-12.3", ModuleType.TYPE_BEDIENMODUL, 1, 12, 0xFF85)]                    // signed
	public void EveryKindOfNumericTelegramRoundTrips(string converterId, string value, ModuleType moduleType, int busId, int number, int busValue)
	{
		StandIn device = Bus.Start();
		decimal shown = decimal.Parse(value, System.Globalization.CultureInfo.InvariantCulture);

		// Write returns the value it settled on, which must equal the one asked for.
		Assert.Equal(shown, Bus.Write(converterId, shown).Value);
		// GetValue returns an int?, so a write that stored nothing would show as null here.
		Assert.Equal(busValue, device.GetValue(moduleType, busId, number));
		ParameterValueDTO read = Bus.Read(converterId);
		Assert.Equal(ValueState.Valid, read.ValueState);
		Assert.Equal(shown, read.Value);
	}

	/// <summary>
	/// 0x0104 has bit 0x04 set in its low byte, while 0x0100 sets only a bit of the high byte.
	/// </summary>
	[Theory]
	[InlineData(0x0104, true)]
	[InlineData(0x0100, false)]   // bit 0x04 clear
	public void TheBitMaskPicksTheBit(int busValue, bool on)
	{
		StandIn device = Bus.Start();
		// Overrides pump 7's value from the data file before the read.
		device.SetValue(ModuleType.eSbmPUMP, 7, (int)TelegrammNumber.PUMPENSTATUS, busValue);
		ParameterValueDTO read = Bus.Read("P_PUMPE_EIN-T_PUMPE_EIN-X-7");
		Assert.Equal(ValueState.Valid, read.ValueState);
		Assert.Equal(on, read.Value);
	}

	/// <summary>
	/// StandIn returns the word big-endian, so the first byte is the high byte of the int given
	/// here.
	/// </summary>
	[Theory]
	[InlineData(0x1000, true)]    // first byte & 0x30 == 0x10
	[InlineData(0x3000, false)]   // masked 0x30: > 0, but not the condition
	[InlineData(0x0010, false)]   // Char: the second byte is not looked at
	public void TheConditionDecidesOnTheMaskedValue(int busValue, bool on)
	{
		StandIn device = Bus.Start();
		device.SetValue(ModuleType.eMonoBaLaPumpe, 8, (int)TelegrammNumber.PUMPENSTATUS, busValue);
		Assert.Equal(on, Bus.Read("P_PUMPE_STOERUNG-T_PUMPE_STOERUNG-X-8").Value);
	}

	[Fact]
	public void TheMultiTelegramFormulaTakesEachTelegramInListOrder()
	{
		StandIn device = Bus.Start();
		// With 999 and 3 in the two telegrams, the expected 3999 equals 3 × 1000 + 999.
		device.SetValue(ModuleType.TYPE_SWITCH_MODULE, 5, (int)TelegrammNumber.WAERMEMENGE_KWH, 999);
		device.SetValue(ModuleType.TYPE_SWITCH_MODULE, 5, (int)TelegrammNumber.WAERMEMENGE_MWH, 3);
		// TelegramCount counts every request StandIn receives, answered or not.
		int before = device.TelegramCount;

		ParameterValueDTO read = Bus.Read("P_WAERMEMENGE-T_WAERMEMENGE-X-5");

		Assert.Equal(ValueState.Valid, read.ValueState);
		Assert.Equal(3999m, read.Value);
		// Exactly two more requests, one per telegram of this converter.
		Assert.Equal(before + 2, device.TelegramCount);
	}

	[Fact]
	public void X8000IsNoValue()
	{
		StandIn device = Bus.Start();
		ParameterValueDTO read = Bus.Read("P_AUSSENTEMP-T_AUSSENTEMP-X-1");
		// 0x8000 still gives a valid read. Only the value and its converted form are null.
		Assert.Equal(ValueState.Valid, read.ValueState);
		Assert.Null(read.Value);
		Assert.Null(read.UnitConvertedValue);

		// a pump status of 0x8000 is no value either
		device.SetValue(ModuleType.eSbmPUMP, 7, (int)TelegrammNumber.PUMPENSTATUS, 0x8000);
		Assert.Null(Bus.Read("P_PUMPE_EIN-T_PUMPE_EIN-X-7").Value);

		// a multi-telegram value is no value only if every telegram is
		device.SetValue(ModuleType.TYPE_SWITCH_MODULE, 5, (int)TelegrammNumber.WAERMEMENGE_MWH, 0x8000);
		// Only the MWH telegram holds 0x8000 here and KWH still has a value, so the result is not
		// null.
		Assert.NotNull(Bus.Read("P_WAERMEMENGE-T_WAERMEMENGE-X-5").Value);
		device.SetValue(ModuleType.TYPE_SWITCH_MODULE, 5, (int)TelegrammNumber.WAERMEMENGE_KWH, 0x8000);
		Assert.Null(Bus.Read("P_WAERMEMENGE-T_WAERMEMENGE-X-5").Value);
	}

	[Fact]
	public void TheFahrenheitValueIsGivenWhileFahrenheitIsSelected()
	{
		Bus.Start();
		// No converted value is given while Fahrenheit is not selected.
		Assert.Null(Bus.Read("P_VORLAUFTEMP-T_VORLAUFTEMP-X-1").UnitConvertedValue);

		ApplicationStatus.IsFahrenheitSelected = true;
		ParameterValueDTO flow = Bus.Read("P_VORLAUFTEMP-T_VORLAUFTEMP-X-1");
		Assert.Equal(45.2m, flow.Value);
		// 45.2 × 1.8 + 32 = 113.36, given as 113.4. The room set point 21.0 gives 21.0 × 1.8 + 32
		// = 69.8.
		Assert.Equal(113.4m, flow.UnitConvertedValue);
		Assert.Equal(69.8m, Bus.Read("P_RAUMSOLLTEMP-T_RAUMSOLLTEMP-HC1-3").UnitConvertedValue);
		// hours and on/off have no other unit
		Assert.Null(Bus.Read("P_BETRIEBSSTUNDEN-T_BETRIEBSSTUNDEN-X-1").UnitConvertedValue);
		Assert.Null(Bus.Read("P_PUMPE_EIN-T_PUMPE_EIN-X-7").UnitConvertedValue);
		// the way back to the default unit
		Assert.Equal(Declarations.Unit.C, Declarations.UnitUtil.GetMappedUnit(Declarations.Unit.F, false));

		ApplicationStatus.IsFahrenheitSelected = false;
		// Switching back drops the converted value again.
		Assert.Null(Bus.Read("P_VORLAUFTEMP-T_VORLAUFTEMP-X-1").UnitConvertedValue);
	}

	#endregion live values

	#region error paths

	[Fact]
	public void ATelegramLeftUnansweredGivesTheInvalidState()
	{
		StandIn device = Bus.Start();
		// With the value removed, the read finds no key in StandIn memory and is left unanswered.
		device.RemoveValue(ModuleType.TYPE_MISCHER_MODULE, 1, (int)TelegrammNumber.VORLAUFISTTEMP);

		Assert.Equal(ValueState.Invalid, Bus.Read("P_VORLAUFTEMP-T_VORLAUFTEMP-X-1").ValueState);

		// in a batch only that converter is invalid
		List<ParameterValueDTO> values = Bus.Converters.ReadValues(Bus.Converters.ConverterList);
		// Only that converter is invalid. The others in the batch still read.
		Assert.Equal(new[] { "P_VORLAUFTEMP-T_VORLAUFTEMP-X-1" }, values.Where(v => v.ValueState == ValueState.Invalid).Select(v => v.ConverterId).ToArray());

		// one of several telegrams unanswered: the value is invalid
		device.RemoveValue(ModuleType.TYPE_SWITCH_MODULE, 5, (int)TelegrammNumber.WAERMEMENGE_MWH);
		// Only MWH is removed and KWH still answers, yet the whole value becomes invalid.
		Assert.Equal(ValueState.Invalid, Bus.Read("P_WAERMEMENGE-T_WAERMEMENGE-X-5").ValueState);
	}

	[Fact]
	public void ADisconnectedOrMissingBusGivesTheInvalidState()
	{
		StandIn device = Bus.Start();
		Assert.True(Bus.Converters.IsConnected);

		// StandIn reports false on SendEventCommunicationParams and answers no telegram while this
		// is false.
		device.IsConnected = false;
		Assert.False(Bus.Converters.IsConnected);
		Assert.Equal(ValueState.Invalid, Bus.Read("P_SPEICHERTEMP-T_SPEICHERTEMP-X-1").ValueState);
		// Set back before the detach, so the next two checks result from the detach alone.
		device.IsConnected = true;

		// With no handler on either event, nothing reports a connection and nothing answers.
		StandIn.Detach();
		Assert.False(Bus.Converters.IsConnected);
		Assert.Equal(ValueState.Invalid, Bus.Read("P_SPEICHERTEMP-T_SPEICHERTEMP-X-1").ValueState);
	}

	[Fact]
	public void TheSendStatusTellsOfUnansweredTelegrams()
	{
		StandIn device = Bus.Start();
		// A large read of 256 bytes at 5119 to Testmodul bus 0, sent straight through
		// NativeTelegrammServiceImpl without a converter.
		Func<ServiceStatus> readHeader = () => NativeTelegrammServiceImpl.Instance.SendTelegramms(
			new List<Telegramm> { new ReadLargeExtTelegramm(ModuleType.Testmodul, 0, 5119, 256) });

		Assert.False(readHeader().Error);

		device.IsAnswering = false;
		ServiceStatus silent = readHeader();
		Assert.True(silent.Error);
		// One telegram was sent and that one was left unanswered. The message is checked for that
		// count as spelled in the assertion.
		Assert.Contains("1 von 1", silent.ErrorMsg);

		// Answering is switched back on first, so the last error results from the detach.
		device.IsAnswering = true;
		StandIn.Detach();
		Assert.True(readHeader().Error);
	}

	[Fact]
	public void AnUnknownConverterIdIsNotFound()
	{
		Bus.Start();
		Assert.Equal(ValueState.NotFound, Bus.Read("P_GIBTESNICHT-X-X-1").ValueState);
		Assert.Equal(ValueState.NotFound, Bus.Write("P_GIBTESNICHT-X-X-1", 1m).ValueState);
	}

	[Fact]
	public void ReadOnlyConvertersRefuseToWrite()
	{
		StandIn device = Bus.Start();
		// Both read-only kinds throw on a write instead of returning a state.
		Assert.Throws<NotSupportedException>(() => Bus.Write("P_WAERMEMENGE-T_WAERMEMENGE-X-5", 1m));
		Assert.Throws<NotSupportedException>(() => Bus.Write("P_PUMPE_EIN-T_PUMPE_EIN-X-7", true));
		// Still 345, so nothing from the refused write reached StandIn memory.
		Assert.Equal(345, device.GetValue(ModuleType.TYPE_SWITCH_MODULE, 5, (int)TelegrammNumber.WAERMEMENGE_KWH));
	}

	#endregion error paths

	#region telegram layouts

	[Fact]
	public void ALargeTelegramsDataRoundTrips()
	{
		// Checks only the buffer layout. No StandIn is attached in this test.
		ReadLargeExtTelegramm telegramm = new ReadLargeExtTelegramm(ModuleType.Testmodul, 0, 5108, 37);
		// 10 header bytes, 37 data bytes and 4 more make 51.
		Assert.Equal(10 + 37 + 4, telegramm.Buffer.Length);
		Assert.Equal(37, telegramm.GetData().Length);
		byte[] data = Enumerable.Range(1, 37).Select(i => (byte)i).ToArray();
		telegramm.SetData(data);
		Assert.Equal(data, telegramm.GetData());
		// Setting the data back must leave the header as built.
		telegramm.SetData(telegramm.GetData());
		// Bytes 6 to 9 hold the length 37 as 0, 37 and the start address 5108 = 19 × 256 + 244 as
		// 19, 244, both big-endian. StandIn's HandleLarge reads them from these offsets.
		Assert.Equal(new byte[] { 0, 37, 5108 >> 8, 5108 & 0xFF }, telegramm.Buffer.Skip(6).Take(4).ToArray());
	}

	#endregion telegram layouts

	#region application data

	[Fact]
	public void ApplicationDataRequestIsAnsweredFromTheSettings()
	{
		// The settings are given as strings and read back as numbers. IsFahrenheitSelected false
		// agrees with the reset in Dispose.
		ApplicationData.Subscribe(new NameValueCollection { { "DataloggerLanguageIndex", "2" }, { "MaxProtocolItems", "500" }, { "IsFahrenheitSelected", "false" } });
		Assert.Equal(2, ApplicationStatus.DataloggerLanguageIndex);
		Assert.Equal(500, ApplicationStatus.MaxProtocolItems);
	}

	#endregion application data
}
