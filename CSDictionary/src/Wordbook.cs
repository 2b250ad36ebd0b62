using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Declarations;
using log4net;

namespace CSDictionary
{
	/// <summary>
	/// The program's texts. Every user-visible text is looked up by its German source text (the
	/// key); the dictionary (dictionary.xml in the folder given to ReadConfig) holds the general
	/// text of a key and, optionally, a text per customer. An unknown key, and any key before
	/// ReadConfig, gives the key itself back.
	/// </summary>
	public class Wordbook
	{
		public const string DictionaryFile = "dictionary.xml";

		[XmlRoot("Dictionary")]
		public class DictionaryConfig
		{
			[XmlElement("Entry")]
			public List<DictionaryEntry> Entries = new List<DictionaryEntry>();
		}

		public class DictionaryEntry
		{
			[XmlAttribute]
			public string Key;

			[XmlElement("Text")]
			public List<DictionaryText> Texts = new List<DictionaryText>();
		}

		public class DictionaryText
		{
			/// <summary>
			/// The customer this text is for; none for the general text.
			/// </summary>
			[XmlAttribute]
			public string Customer;

			[XmlText]
			public string Text;
		}

		private static ILog log = LogManager.GetLogger(typeof(Wordbook));
		private static Wordbook instance;
		private static readonly object instanceLock = new object();

		private Dictionary<string, DictionaryEntry> entries = new Dictionary<string, DictionaryEntry>();
		private CustomerId customerId = CustomerId.CUST_STANDARD;

		public static Wordbook getInstance()
		{
			lock (instanceLock)
			{
				if (instance == null)
				{
					instance = new Wordbook();
				}
				return instance;
			}
		}

		/// <summary>
		/// Selects the customer whose texts are preferred.
		/// </summary>
		public CustomerId CustomerId
		{
			get { return customerId; }
			set { customerId = value; }
		}

		/// <summary>
		/// Reads dictionary.xml from the given folder; a missing or broken file throws.
		/// </summary>
		public void ReadConfig(string path)
		{
			string file = Path.Combine(path, DictionaryFile);
			DictionaryConfig config;
			using (TextReader tr = new StreamReader(file))
			{
				config = (DictionaryConfig)new XmlSerializer(typeof(DictionaryConfig)).Deserialize(tr);
			}
			Dictionary<string, DictionaryEntry> read = new Dictionary<string, DictionaryEntry>();
			foreach (DictionaryEntry entry in config.Entries)
			{
				read[Normalize(entry.Key)] = entry;
			}
			entries = read;
			log.InfoFormat("dictionary read: {0} ({1} entries)", file, read.Count);
		}

		public string GetDictionaryText(string key)
		{
			DictionaryEntry entry;
			if (key == null || !entries.TryGetValue(Normalize(key), out entry))
			{
				return key;
			}
			string customer = CustomerIdUtil.GetText(customerId);
			string general = null;
			foreach (DictionaryText text in entry.Texts)
			{
				if (text.Customer == customer)
				{
					return text.Text ?? key;
				}
				if (String.IsNullOrEmpty(text.Customer))
				{
					general = text.Text;
				}
			}
			return general ?? key;
		}

		/// <summary>
		/// Keys may hold line breaks; the file keeps them as \n, the designers as \r\n.
		/// </summary>
		private static string Normalize(string key)
		{
			return key.Replace("\r\n", "\n");
		}
	}
}
