/*
 * Describes the connected CoCo: its kind plus software number, software version and configuration.
 * All values are read-only after construction, and the parameterless constructor gives eNoCoCo
 * with -1 everywhere.
 */
namespace BusconfigService
{
	public enum ConnectedCoCo
	{
		eNoCoCo = 0,
		eCoCoCan = 1,
		eCoCoEbus = 2,
		ServiceCoCoConfig = 3
	};

	public class CoCoInfo
	{
		public CoCoInfo()
		{
			cocoType = ConnectedCoCo.eNoCoCo;
			softwarenumber = -1;
			softwareversion = -1;
			configuration = -1;
		}

		public CoCoInfo(int cocoType, int softwarenumber, 
			int softwareversion, int configuration)
		{
			// The int is cast without a range check, so a value outside 0 to 3 is stored as an
			// unnamed ConnectedCoCo value.
			this.cocoType = (ConnectedCoCo) cocoType;
			this.softwarenumber = softwarenumber;
			this.softwareversion = softwareversion;
			this.configuration = configuration;
		}


		public ConnectedCoCo CocoType
		{
			get { return cocoType; }
		}

		public int Softwarenumber
		{
			get { return softwarenumber; }
		}

		public int Softwareversion
		{
			get { return softwareversion; }
		}

		public int Configuration
		{
			get { return configuration; }
		}


		private readonly ConnectedCoCo cocoType;
		private readonly int softwarenumber;
		private readonly int softwareversion;
		private readonly int configuration;
	}
}
