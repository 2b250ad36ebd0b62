// Stand-in (stubs/CoCoDevice): one module on the bus behind the communication controller, as the
// bus scan finds it. Part of the device stand-in, not of the program.
using System;
using CommunicationElsterDeclarations;

namespace CoCoDevice
{
	/// <summary>
	/// Identity of one bus module: module type and bus id address it, the other numbers are what
	/// the bus scan reads from it (-1 = not read).
	/// </summary>
	public class BusModule
	{
		public BusModule(ModuleType moduleType, int busId, int identification, int configuration,
			int softwareNumber, int softwareVersion)
		{
			ModuleType = moduleType;
			BusId = busId;
			Identification = identification;
			Configuration = configuration;
			SoftwareNumber = softwareNumber;
			SoftwareVersion = softwareVersion;
		}

		public ModuleType ModuleType { get; private set; }

		public int BusId { get; private set; }

		public int Identification { get; private set; }

		public int Configuration { get; private set; }

		public int SoftwareNumber { get; private set; }

		public int SoftwareVersion { get; private set; }

		public override string ToString()
		{
			return String.Format("{0}({1}) id={2} conf={3} sw={4}.{5}", ModuleType, BusId, Identification,
				Configuration, SoftwareNumber, SoftwareVersion);
		}
	}
}
