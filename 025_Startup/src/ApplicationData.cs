using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using log4net;
using Utilities;

namespace Startup
{
	/// <summary>
	/// Answers ApplicationStatus.ApplicationDataRequest from the start's settings (appSettings of
	/// Startup.exe.config: DataloggerLanguageIndex, MaxProtocolItems), as the native program did.
	/// </summary>
	public class ApplicationData
	{
		static ILog log = LogManager.GetLogger(typeof(ApplicationData));

		public const int DefaultDataloggerLanguageIndex = 0;
		public const int DefaultMaxProtocolItems = 10000;

		private static ApplicationData subscribed;

		private readonly int dataloggerLanguageIndex;
		private readonly int maxProtocolItems;

		/// <summary>
		/// A missing or unreadable setting takes its default; MaxProtocolItems must be > 0.
		/// </summary>
		public ApplicationData(NameValueCollection settings)
		{
			dataloggerLanguageIndex = ReadInt(settings, "DataloggerLanguageIndex", DefaultDataloggerLanguageIndex);
			maxProtocolItems = ReadInt(settings, "MaxProtocolItems", DefaultMaxProtocolItems);
			if (maxProtocolItems <= 0)
			{
				log.ErrorFormat("MaxProtocolItems {0} must be > 0 - use default:{1}", maxProtocolItems, DefaultMaxProtocolItems);
				maxProtocolItems = DefaultMaxProtocolItems;
			}
		}

		public int DataloggerLanguageIndex
		{
			get { return dataloggerLanguageIndex; }
		}

		public int MaxProtocolItems
		{
			get { return maxProtocolItems; }
		}

		/// <summary>
		/// Subscribes these settings to ApplicationStatus.ApplicationDataRequest, in place of
		/// settings subscribed before.
		/// </summary>
		public static ApplicationData Subscribe(NameValueCollection settings)
		{
			ApplicationData data = new ApplicationData(settings);
			if (subscribed != null)
			{
				ApplicationStatus.ApplicationDataRequest -= subscribed.OnApplicationDataRequest;
			}
			ApplicationStatus.ApplicationDataRequest += data.OnApplicationDataRequest;
			subscribed = data;
			log.InfoFormat("application data: DataloggerLanguageIndex={0}, MaxProtocolItems={1}", data.DataloggerLanguageIndex, data.MaxProtocolItems);
			return data;
		}

		/// <summary>
		/// The settings of Startup.exe.config.
		/// </summary>
		public static ApplicationData SubscribeAppSettings()
		{
			return Subscribe(ConfigurationManager.AppSettings);
		}

		public void OnApplicationDataRequest(object sender, ApplicationStatus.ApplicationDataRequestArgs args)
		{
			args.DataloggerLanguageIndex = dataloggerLanguageIndex;
			args.MaxProtocolItems = maxProtocolItems;
		}

		private static int ReadInt(NameValueCollection settings, String key, int defaultValue)
		{
			String text = settings != null ? settings[key] : null;
			int value;
			if (text == null)
			{
				return defaultValue;
			}
			if (!int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
			{
				log.ErrorFormat("setting {0}='{1}' is no number - use default:{2}", key, text, defaultValue);
				return defaultValue;
			}
			return value;
		}
	}
}
