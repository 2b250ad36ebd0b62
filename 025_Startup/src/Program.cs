using System;
using System.IO;
using System.Windows.Forms;
using log4net;
using log4net.Config;

namespace Startup
{
	/// <summary>
	/// The program's start: Startup.exe [customer] [encrypted].
	/// </summary>
	static class Program
	{
		static ILog log = LogManager.GetLogger(typeof(Program));

		[STAThread]
		static int Main(string[] args)
		{
			// CodeDom finds ConverterTemplate.dll and SystemConfigCommon.dll in the current directory.
			string root = AppDomain.CurrentDomain.BaseDirectory;
			Directory.SetCurrentDirectory(root);
			XmlConfigurator.Configure();

			string customer = args.Length > 0 ? args[0] : null;
			bool useEncryption = args.Length > 1 && args[1].Equals("encrypted", StringComparison.OrdinalIgnoreCase);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			try
			{
				Init.InitAll(root, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), customer, useEncryption);
			}
			catch (Exception ex)
			{
				log.Fatal("system config could not be loaded", ex);
				MessageBox.Show(ex.Message, "Startup", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return 1;
			}

			// 3. the device stand-in answers the telegrams; the bus read from it makes the devices
			BusScan.AttachStandInAndCreateDevices();

			// 4. application data (appSettings) for the protocol
			ApplicationData.SubscribeAppSettings();

			Application.Run(new MainForm());
			return 0;
		}
	}
}
