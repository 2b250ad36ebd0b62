using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using CoCoDTOServiceImpl;
using log4net;
using log4net.Config;
using NorlaFen.Library.Management.Exceptions.ExceptionDialog;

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

			// errors nothing else catches (a broken system config too) go to the exception dialog
			Application.ThreadException += (sender, e) => ShowExceptionAndExit(e.Exception);
			AppDomain.CurrentDomain.UnhandledException += (sender, e) => ShowExceptionAndExit((Exception)e.ExceptionObject);

			string customer = args.Length > 0 ? args[0] : null;
			bool useEncryption = args.Length > 1 && args[1].Equals("encrypted", StringComparison.OrdinalIgnoreCase);

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			Init.InitAll(root, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), customer, useEncryption);

			// the device stand-in answers the telegrams; the bus read from it makes the devices
			BusScan.AttachStandInAndCreateDevices();
			// the CoCo view's service: the controller, or in the test mode sample data of its own
			CoCoDTOServiceFactory.TestMode = bool.Parse(ConfigurationManager.AppSettings["TestMode"]);

			// application data (appSettings) for the protocol
			ApplicationData.Subscribe(ConfigurationManager.AppSettings);

			Application.Run(new MainForm());
			return 0;
		}

		/// <summary>
		/// Logs the error, shows it in the exception dialog and ends the program with exit code 1.
		/// </summary>
		static void ShowExceptionAndExit(Exception ex)
		{
			log.Fatal("unhandled exception", ex);
			new ExceptionDialog().ShowDialog(ex, false, false);
			Environment.Exit(1);
		}
	}
}
