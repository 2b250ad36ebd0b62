using System;
using System.Collections.Specialized;
using System.Globalization;
using log4net;
using Utilities;

namespace Startup
{
	/// <summary>
	/// Answers ApplicationStatus.ApplicationDataRequest from the start's settings (appSettings of
	/// Startup.exe.config: DataloggerLanguageIndex, MaxProtocolItems), as the native program did,
	/// and selects the display units from IsFahrenheitSelected.
	/// </summary>
	public class ApplicationData
	{
		static ILog log = LogManager.GetLogger(typeof(ApplicationData));

		private static ApplicationStatus.ApplicationDataRequestHandler answer;

		/// <summary>
		/// Answers with these settings from now on, in place of settings given before.
		/// </summary>
		public static void Subscribe(NameValueCollection settings)
		{
			int dataloggerLanguageIndex = int.Parse(settings["DataloggerLanguageIndex"], CultureInfo.InvariantCulture);
			int maxProtocolItems = int.Parse(settings["MaxProtocolItems"], CultureInfo.InvariantCulture);
			ApplicationStatus.ApplicationDataRequest -= answer;
			answer = delegate(object sender, ApplicationStatus.ApplicationDataRequestArgs args)
			{
				args.DataloggerLanguageIndex = dataloggerLanguageIndex;
				args.MaxProtocolItems = maxProtocolItems;
			};
			ApplicationStatus.ApplicationDataRequest += answer;
			ApplicationStatus.IsFahrenheitSelected = bool.Parse(settings["IsFahrenheitSelected"]);
			log.InfoFormat("application data: DataloggerLanguageIndex={0}, MaxProtocolItems={1}, IsFahrenheitSelected={2}", dataloggerLanguageIndex, maxProtocolItems, ApplicationStatus.IsFahrenheitSelected);
		}
	}
}
