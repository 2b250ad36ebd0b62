// Stand-in (stubs/CoCoDevice): the communication controller (CoCo) and the bus modules behind it.
// The real ones are devices, answered by the native program that is not in the project; this
// class answers both events of NativeTelegrammServiceImpl.Instance from its memory instead. The
// memory starts from the data file CoCoDevice.xml beside the assembly: the modules on the bus with
// their identity and values, the CoCo's own numbers and the bytes of its data blocks.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using BusconfigService;
using CommunicationElsterDeclarations;
using CommunicationService;
using log4net;

namespace CoCoDevice
{
	/// <summary>
	/// Answers the telegrams of the converters and of the CoCo service as the bus would:
	/// <list type="bullet">
	/// <item>standard telegram (12 bytes): [2] module type, [4] bus id, [5] number or storage
	/// address, value (BE) at [6-7];</item>
	/// <item>extended telegram: [5] = cTgrTelegrammerweiterungen, [6-7] the 16-bit number or
	/// address (BE), value (BE) at [8-9];</item>
	/// <item>large telegram (types 32/33): [6-7] length (BE), [8-9] start address (BE), data from
	/// [10]; the CoCo keeps its data blocks (5097, 5099, 5108, 5119) by start address.</item>
	/// </list>
	/// Reads return what is stored, writes store. A read of something the memory does not hold, or
	/// a telegram to a module that is not on the bus, stays unanswered (IsAnswer false), as on the
	/// bus, where nobody answers it.
	/// </summary>
	public class StandIn
	{
		public const string DataFileName = "CoCoDevice.xml";

		private const int LargeLengthAt = 6;
		private const int LargeStartAddressAt = 8;
		private const int LargeDataAt = 10;

		private static ILog log = LogManager.GetLogger(typeof(StandIn));

		private static readonly object attachLock = new object();
		private static StandIn attached;

		private readonly object memoryLock = new object();
		private readonly List<BusAddressInfo> modules = new List<BusAddressInfo>();
		private readonly Dictionary<long, ushort> values = new Dictionary<long, ushort>();
		private readonly Dictionary<long, byte[]> blocks = new Dictionary<long, byte[]>();

		private ModuleType cocoModuleType = ModuleType.Testmodul;
		private int cocoBusId = 0;
		private int cocoType;
		private int cocoSoftwareNumber = -1;
		private int cocoSoftwareVersion = -1;
		private int cocoConfiguration = -1;

		private NativeTelegrammServiceImpl service;
		private bool isConnected = true;
		private bool isAnswering = true;
		private int telegramCount;

		private StandIn()
		{
		}

		#region Attach

		/// <summary>
		/// Loads the data file beside the program (CoCoDevice.xml) and attaches a fresh stand-in to
		/// both events of NativeTelegrammServiceImpl.Instance, in place of one attached before.
		/// </summary>
		public static StandIn Attach()
		{
			string dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataFileName);
			StandIn device = new StandIn();
			device.ReadDataFile(XDocument.Load(dataFile));
			lock (attachLock)
			{
				Detach();
				device.Subscribe(NativeTelegrammServiceImpl.Instance);
				attached = device;
			}
			log.InfoFormat("CoCo stand-in attached: {0} modules, data file {1}", device.modules.Count, dataFile);
			return device;
		}

		/// <summary>
		/// Takes the attached stand-in off the bus: nothing answers afterwards.
		/// </summary>
		public static void Detach()
		{
			lock (attachLock)
			{
				if (attached != null)
				{
					attached.Unsubscribe();
					attached = null;
				}
			}
		}

		private void Subscribe(NativeTelegrammServiceImpl telegrammService)
		{
			Unsubscribe();
			service = telegrammService;
			service.SendEventCommunicationParams += OnCommunicationParams;
			service.SendEventTelegramms += OnTelegramms;
		}

		private void Unsubscribe()
		{
			if (service != null)
			{
				service.SendEventCommunicationParams -= OnCommunicationParams;
				service.SendEventTelegramms -= OnTelegramms;
				service = null;
			}
		}

		#endregion Attach

		#region Bus scan

		/// <summary>
		/// The modules on the bus, as the start hands them to CreateDevices. A module that holds a
		/// TELEGR_ID value gives it as telegram data (the Rxx devices are told apart by it).
		/// </summary>
		public List<BusAddressInfo> ScanBus()
		{
			List<BusAddressInfo> result = new List<BusAddressInfo>();
			lock (memoryLock)
			{
				foreach (BusAddressInfo m in modules)
				{
					BusAddressInfo info = new BusAddressInfo(m.ModulType, m.BusId, m.ModulIdentification,
						m.Configuration, m.SoftwareNumber, m.SoftwareVersion);
					ushort id;
					if (values.TryGetValue(Key(m.ModulType, m.BusId, (int)TelegrammNumber.TELEGR_ID), out id))
					{
						info.AddTelegrData(TelegrammNumber.TELEGR_ID, id);
					}
					result.Add(info);
				}
			}
			return result;
		}

		/// <summary>
		/// The CoCo's own numbers: type (ConnectedCoCo), software number and version,
		/// configuration.
		/// </summary>
		public CoCoInfo CoCoInfo
		{
			get { return new CoCoInfo(cocoType, cocoSoftwareNumber, cocoSoftwareVersion, cocoConfiguration); }
		}

		#endregion Bus scan

		#region Behaviour

		/// <summary>
		/// What SendEventCommunicationParams answers (default true); while false nothing is
		/// answered either.
		/// </summary>
		public bool IsConnected
		{
			get { return isConnected; }
			set { isConnected = value; }
		}

		/// <summary>
		/// False: the bus stays silent, every telegram is left unanswered (default true).
		/// </summary>
		public bool IsAnswering
		{
			get { return isAnswering; }
			set { isAnswering = value; }
		}

		/// <summary>
		/// Telegrams received so far.
		/// </summary>
		public int TelegramCount
		{
			get { return telegramCount; }
		}

		#endregion Behaviour

		#region Memory

		/// <summary>
		/// The 16-bit word a module holds under a telegram number or storage address, or null.
		/// </summary>
		public int? GetValue(ModuleType moduleType, int busId, int number)
		{
			lock (memoryLock)
			{
				ushort value;
				if (values.TryGetValue(Key(moduleType, busId, number), out value))
				{
					return value;
				}
				return null;
			}
		}

		/// <summary>
		/// Stores the low 16 bits of value (so -1 is stored as 0xFFFF).
		/// </summary>
		public void SetValue(ModuleType moduleType, int busId, int number, int value)
		{
			lock (memoryLock)
			{
				values[Key(moduleType, busId, number)] = (ushort)(value & 0xFFFF);
			}
		}

		/// <summary>
		/// Forgets a value: reads of it stay unanswered afterwards.
		/// </summary>
		public bool RemoveValue(ModuleType moduleType, int busId, int number)
		{
			lock (memoryLock)
			{
				return values.Remove(Key(moduleType, busId, number));
			}
		}

		/// <summary>
		/// A copy of the CoCo's data block with this start address, or null.
		/// </summary>
		public byte[] GetBlock(int startAddress)
		{
			lock (memoryLock)
			{
				byte[] block;
				if (blocks.TryGetValue(Key(cocoModuleType, cocoBusId, startAddress), out block))
				{
					return (byte[])block.Clone();
				}
				return null;
			}
		}

		public void SetBlock(int startAddress, byte[] data)
		{
			lock (memoryLock)
			{
				blocks[Key(cocoModuleType, cocoBusId, startAddress)] = (byte[])data.Clone();
			}
		}

		#endregion Memory

		#region Events

		private void OnCommunicationParams(object sender, CommunicationParamsEventArgs e)
		{
			e.IsConnected = isConnected;
		}

		/// <summary>
		/// Handles each request in place, synchronously, as the bus adapter did.
		/// </summary>
		private void OnTelegramms(object sender, SendEventArgsTelegramm e)
		{
			lock (memoryLock)
			{
				foreach (Telegramm telegramm in e.Requests)
				{
					telegramCount++;
					if (!isConnected || !isAnswering)
					{
						continue;
					}
					try
					{
						telegramm.IsAnswer = Handle(telegramm.Buffer);
						telegramm.IsError = false;
					}
					catch (Exception ex)
					{
						log.Error("telegram not understood: " + BitConverter.ToString(telegramm.Buffer), ex);
						telegramm.IsAnswer = true;
						telegramm.IsError = true;
					}
				}
			}
		}

		/// <summary>
		/// Decodes one telegram as CommunicationService lays it out; true if the bus answers it.
		/// </summary>
		private bool Handle(byte[] buffer)
		{
			ModuleType receiver = (ModuleType)buffer[(int)Telegramm.eTelegr.eEmpfModultyp];
			TelegrType type = (TelegrType)buffer[(int)Telegramm.eTelegr.eTelegrammtyp];
			int busId = buffer[(int)Telegramm.eTelegr.eEmpfBuskennung];
			int number = buffer[(int)Telegramm.eTelegr.eTelegrammNummer];

			if (!IsOnBus(receiver, busId))
			{
				log.DebugFormat("no module {0}({1}) on the bus", receiver, busId);
				return false;
			}

			switch (type)
			{
				case TelegrType.cREAD_LARGE:
				case TelegrType.cWRITE_LARGE:
					return HandleLarge(buffer, receiver, busId, type == TelegrType.cWRITE_LARGE);

				case TelegrType.cREAD:
				case TelegrType.cWRITE:
					int valueAt = (int)Telegramm.eTelegr.eDatenbyte3;
					if (number == (int)TelegrammNumber.cTgrTelegrammerweiterungen)
					{
						// extended: the 16-bit number or address in [6-7], the value in [8-9]
						number = buffer[(int)Telegramm.eTelegr.eDatenbyte3] << 8 | buffer[(int)Telegramm.eTelegr.eDatenbyte4];
						valueAt = (int)Telegramm.eTelegr.eDatenbyte5;
					}
					long key = Key(receiver, busId, number);
					if (type == TelegrType.cWRITE)
					{
						values[key] = (ushort)(buffer[valueAt] << 8 | buffer[valueAt + 1]);
						return true;
					}
					ushort value;
					if (!values.TryGetValue(key, out value))
					{
						log.DebugFormat("{0}({1}) holds nothing under {2}", receiver, busId, number);
						return false;
					}
					buffer[valueAt] = (byte)(value >> 8);
					buffer[valueAt + 1] = (byte)(value & 0xFF);
					return true;

				default:
					log.DebugFormat("telegram type {0} is not answered", type);
					return false;
			}
		}

		private bool HandleLarge(byte[] buffer, ModuleType receiver, int busId, bool isWrite)
		{
			int length = buffer[LargeLengthAt] << 8 | buffer[LargeLengthAt + 1];
			int startAddress = buffer[LargeStartAddressAt] << 8 | buffer[LargeStartAddressAt + 1];
			if (buffer.Length < LargeDataAt + length)
			{
				throw new ArgumentException(String.Format("large telegram of {0} bytes cannot hold {1} data bytes", buffer.Length, length));
			}
			long key = Key(receiver, busId, startAddress);
			byte[] block;
			if (isWrite)
			{
				block = new byte[length];
				Array.Copy(buffer, LargeDataAt, block, 0, length);
				blocks[key] = block;
				return true;
			}
			if (!blocks.TryGetValue(key, out block))
			{
				log.DebugFormat("{0}({1}) holds no block at {2}", receiver, busId, startAddress);
				return false;
			}
			Array.Clear(buffer, LargeDataAt, length);
			Array.Copy(block, 0, buffer, LargeDataAt, Math.Min(length, block.Length));
			return true;
		}

		private bool IsOnBus(ModuleType moduleType, int busId)
		{
			if (moduleType == cocoModuleType && busId == cocoBusId)
			{
				return true;
			}
			foreach (BusAddressInfo m in modules)
			{
				if (m.ModulType == moduleType && m.BusId == busId)
				{
					return true;
				}
			}
			return false;
		}

		private static long Key(ModuleType moduleType, int busId, int number)
		{
			return ((long)(byte)moduleType << 24) | ((long)(busId & 0xFF) << 16) | (long)(number & 0xFFFF);
		}

		#endregion Events

		#region Data file

		/// <summary>
		/// Root CoCoDevice: one CoCo element (ModuleType, BusId, Type, SoftwareNumber,
		/// SoftwareVersion, Configuration; Block children with Address, optional Length and the
		/// bytes in hex), Module elements (ModuleType, BusId, Identification, Configuration,
		/// SoftwareNumber, SoftwareVersion; Value children with Number (a TelegrammNumber name or a
		/// number) or Address, and the value as text).
		/// </summary>
		private void ReadDataFile(XDocument doc)
		{
			XElement root = doc.Root;
			XElement coco = root.Element("CoCo");
			if (coco != null)
			{
				cocoModuleType = ParseModuleType((string)coco.Attribute("ModuleType") ?? "Testmodul");
				cocoBusId = ParseInt((string)coco.Attribute("BusId") ?? "0");
				cocoType = ParseInt((string)coco.Attribute("Type") ?? "0");
				cocoSoftwareNumber = ParseInt((string)coco.Attribute("SoftwareNumber") ?? "-1");
				cocoSoftwareVersion = ParseInt((string)coco.Attribute("SoftwareVersion") ?? "-1");
				cocoConfiguration = ParseInt((string)coco.Attribute("Configuration") ?? "-1");
				foreach (XElement block in coco.Elements("Block"))
				{
					byte[] data = ParseHex(block);
					XAttribute length = block.Attribute("Length");
					if (length != null)
					{
						if (data.Length > ParseInt(length.Value))
						{
							throw new FormatException(String.Format("block {0}: {1} bytes, longer than its length {2}",
								block.Attribute("Address").Value, data.Length, length.Value));
						}
						Array.Resize(ref data, ParseInt(length.Value));
					}
					blocks[Key(cocoModuleType, cocoBusId, ParseInt(block.Attribute("Address").Value))] = data;
				}
			}

			foreach (XElement m in root.Elements("Module"))
			{
				BusAddressInfo module = new BusAddressInfo(
					ParseModuleType(m.Attribute("ModuleType").Value),
					ParseInt(m.Attribute("BusId").Value),
					ParseInt((string)m.Attribute("Identification") ?? "-1"),
					ParseInt((string)m.Attribute("Configuration") ?? "0"),
					ParseInt((string)m.Attribute("SoftwareNumber") ?? "-1"),
					ParseInt((string)m.Attribute("SoftwareVersion") ?? "-1"));
				modules.Add(module);
				foreach (XElement v in m.Elements("Value"))
				{
					int number;
					XAttribute numberAttr = v.Attribute("Number");
					if (numberAttr != null)
					{
						number = ParseTelegrammNumber(numberAttr.Value);
					}
					else
					{
						number = ParseInt(v.Attribute("Address").Value);
					}
					values[Key(module.ModulType, module.BusId, number)] = (ushort)(ParseInt(v.Value.Trim()) & 0xFFFF);
				}
			}
		}

		private static ModuleType ParseModuleType(string text)
		{
			return (ModuleType)Enum.Parse(typeof(ModuleType), text.Trim());
		}

		private static int ParseTelegrammNumber(string text)
		{
			text = text.Trim();
			if (text.Length > 0 && (Char.IsDigit(text[0]) || text[0] == '-'))
			{
				return ParseInt(text);
			}
			return (int)(TelegrammNumber)Enum.Parse(typeof(TelegrammNumber), text);
		}

		/// <summary>
		/// Decimal (possibly negative) or hex with 0x.
		/// </summary>
		private static int ParseInt(string text)
		{
			text = text.Trim();
			if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			{
				return int.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			}
			return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Hex bytes separated by white space; comments in between are skipped.
		/// </summary>
		private static byte[] ParseHex(XElement element)
		{
			List<byte> result = new List<byte>();
			foreach (XNode node in element.Nodes())
			{
				XText text = node as XText;
				if (text == null)
				{
					continue;
				}
				foreach (string token in text.Value.Split(new char[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
				{
					result.Add(byte.Parse(token, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
				}
			}
			return result.ToArray();
		}

		#endregion Data file
	}
}
