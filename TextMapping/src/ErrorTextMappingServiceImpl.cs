/*
 * Maps numeric error codes to dictionary keys read from an XML file and returns the dictionary
 * text for each code. ReadConfig replaces the held ErrorTextMapping with one deserialized from the
 * file. GetText searches that mapping's entries and hands the found text, or a fixed fallback, to
 * the Wordbook. WriteConfig serializes the held mapping back out as UTF-8 XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Declarations;
using CSDictionary;

namespace TextMapping
{
	public class ErrorTextMappingServiceImpl : IErrorTextMappingService
	{
		public class ErrorTextMapping
		{
			private int version = 1;
			/// <summary>
			/// Stays null until a value is set, so the CustomerId property returns null and
			/// XmlSerializer writes no element for it.
			/// </summary>
			private CustomerId? customerId;
			private List<ErrorMappingEntry> errorMappingEntries = new List<ErrorMappingEntry>();

			[ XmlElement ]
			public string CustomerId
			{
				get
				{
					return this.customerId == null ? null : CustomerIdUtil.GetText(customerId.Value);
				}

				set
				{
					this.customerId = CustomerIdUtil.GetCustomerId(value);
				}
			}

			[ XmlAttribute ]
			public int Version
			{
				get
				{
					return this.version;
				}

				set
				{
					this.version = value;
				}
			}

			public List<ErrorMappingEntry> ErrorMappingEntries
			{
				get
				{
					return errorMappingEntries;
				}

				set
				{
					this.errorMappingEntries = value;	
				}
			}
		}

		public class ErrorMappingEntry
		{
			private int id;
			private string text;

			public int Id
			{
				get
				{
					return id;
				}

				set
				{
					id = value;
				}
			}

			public string Text
			{
				get
				{
					return text;
				}

				set
				{
					text = value;
				}
			}
		}

		private ErrorTextMapping errorTextMapping;
		private Wordbook book;

		/// <summary>
		/// The entry text is used as a dictionary key, not as final text. The first entry with a
		/// matching Id wins, so a later duplicate Id is ignored.
		/// </summary>
		public string GetText(int id)
		{
			string dictText = "Unbekannter Fehler";

			foreach (ErrorMappingEntry entry in this.errorTextMapping.ErrorMappingEntries)
			{
				if (entry.Id == id)
				{
					dictText = entry.Text;
					break;
				}
			}
			
			// An unknown id still goes through the Wordbook, using the fallback key.
			return this.book.GetDictionaryText(dictText);
		}

		/// <summary>
		/// Being internal, only code in this assembly, such as TextMappingFactory, can create the
		/// service.
		/// </summary>
		internal ErrorTextMappingServiceImpl()
		{
			book = Wordbook.getInstance();
		}

		public void ReadConfig(string path)
		{
			XmlSerializer deserializer = new XmlSerializer(typeof(ErrorTextMapping));
			// A failed parse throws here, and the old mapping is kept.
			using (TextReader textReader = new StreamReader(path))
			{
				this.errorTextMapping = (ErrorTextMapping)deserializer.Deserialize(textReader);
			}
		}
		
		public void WriteConfig(string path)
		{
			// Without a loaded mapping, creates one with the single sample entry (code 88); a loaded
			// mapping is kept and written as it is.
			if (this.errorTextMapping == null)
			{
				this.errorTextMapping = new ErrorTextMapping();
				this.errorTextMapping.CustomerId = CustomerIdUtil.GetText(CustomerId.Switzerland);
				ErrorMappingEntry entry = new ErrorMappingEntry();
				entry.Id=88;
				entry.Text="TestEntry";
				this.errorTextMapping.ErrorMappingEntries.Add(entry);
			}
			
			// FileMode.Create truncates any existing file at the path before writing.
			FileStream fs = new FileStream(path, FileMode.Create);
			TextWriter textWriter = new StreamWriter(fs, System.Text.Encoding.UTF8);
			XmlSerializer serializer = new XmlSerializer(typeof(ErrorTextMapping));
			serializer.Serialize(textWriter, this.errorTextMapping);
			textWriter.Close();
		}
	}
}
