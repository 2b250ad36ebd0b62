/*
 * Keeps converter templates in a dictionary keyed by Id and maps them to XML as an array sorted by
 * Id. ReadFromFile reads a file through StreamHandlerDisposable, optionally encrypted, and
 * WriteToFile writes plain UTF-8 XML. Both use a serializer that knows the three concrete template
 * types. After loading, templates are looked up either by Id or by module type, telegram number
 * and bus id.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Utilities;
using static Utilities.Encryption;
using CommunicationElsterDeclarations;

using System.Text;

using System.IO;
using log4net;

namespace ConverterTemplate
{
	[XmlRoot( Namespace = "http://jalnetec.biz/cs/ConverterTemplate" )]
	public class ConverterTemplateConfig
	{
		public ConverterTemplateConfig() { }

		/// <summary>
		/// Keyed by the Id each template had when it was added; a later change to Id does not
		/// re-key the entry.
		/// </summary>
		Dictionary<String, ConverterBaseTemplate> converterTemplateDict = new Dictionary<String, ConverterBaseTemplate>();
		private static ILog logger = LogManager.GetLogger( typeof( ConverterTemplateConfig ) );

		int version = 1;
		const string xmlns = "http://jalnetec.biz/cs/ConverterTemplate";

		[XmlAttribute]
		public int Version
		{
			get { return version; }
			set { version = value; }
		}

		[XmlArray( "ConverterTemplateList" )]
		[XmlArrayItem( "ConverterTemplate" )]
		public ConverterBaseTemplate[] ConverterTemplateSortedArray
		{
			get
			{
				// Copies and sorts the templates by Id, so the written XML has a stable order
				// regardless of dictionary order.
				List<ConverterBaseTemplate> result = new List<ConverterBaseTemplate>( converterTemplateDict.Values );
				result.Sort( new ConverterBaseTemplate.ConverterIdComparer() );
				return result.ToArray();
			}
			set
			{
				// Clears first, so assigning replaces all templates; a duplicate Id in the array
				// throws part-way through.
				converterTemplateDict.Clear();
				foreach ( ConverterBaseTemplate converterTemplate in value )
				{
					AddConverterTemplate( converterTemplate );
				}
			}
		}

		public void RemoveConverterTemplate( ConverterBaseTemplate converterTemplate )
		{
			// Removing an Id that is not present raises ArgumentException instead of being
			// ignored.
			if ( !converterTemplateDict.Remove( converterTemplate.Id ) )
			{
				String text = String.Format( "Der Konverter mit der Id '{0}' existiert nicht", converterTemplate.Id );
				throw new ArgumentException( text );
			}
		}

		public void AddConverterTemplate( ConverterBaseTemplate converterTemplate )
		{
			try
			{
				// Dictionary.Add throws on a duplicate key; that exception is logged and rethrown
				// with the Id in the message.
				converterTemplateDict.Add( converterTemplate.Id, converterTemplate );
			}
			catch ( ArgumentException ex )
			{
				String text = String.Format( "Der Konverter mit der Id '{0}' existiert bereits", converterTemplate.Id );
				logger.Error( text, ex );
				throw new ArgumentException( text, ex );
			}
		}

		public static ConverterTemplateConfig ReadFromFile( String path, bool useEncryption )
		{
			ConverterTemplateConfig result = null;
			using ( StreamHandlerDisposable handler = new StreamHandlerDisposable() )
			{

				// The stream comes from the handler, which is disposed when the using block ends.
				Stream stream = handler.CreateReaderStream( path, useEncryption );
				XmlSerializer serializer = CreateXmlSerializer();

				result = (ConverterTemplateConfig)serializer.Deserialize( stream );
			}
			return result;
		}

		private static XmlSerializer CreateXmlSerializer()
		{
			// The extra types let XmlSerializer read and write the concrete subclasses inside the
			// ConverterBaseTemplate array; a new template subclass needs an entry here to be
			// serializable.
			XmlSerializer serializer = new XmlSerializer( typeof( ConverterTemplateConfig ),
								null, new Type[] {
									typeof(NumericConverter16Template),
									typeof(BinaryReadOnlyConverterTemplate),
									typeof(NumericConverterMultiTgrTemplate) },
								null, xmlns );
			return serializer;
		}

		public ConverterBaseTemplate FindConverterTemplate( String converterTemplateId )
		{		
			ConverterBaseTemplate result = null;
			// Returns null when no template has the given Id.
			converterTemplateDict.TryGetValue( converterTemplateId, out result );
			return result;
		}

		public static void WriteToFile( String path, ConverterTemplateConfig config )
		{
			// Always writes unencrypted and overwrites any existing file, since append is false.
			TextWriter writer = new StreamWriter( path, false, Encoding.UTF8 );
			XmlSerializer serializer = CreateXmlSerializer();
			serializer.Serialize( writer, config );

			writer.Flush();
			writer.Close();
		}

		public List<ConverterBaseTemplate> FindConverterTemplates( ModuleType moduleType, TelegrammNumber telegramNumber, int moduleBusId )
		{
			List<ConverterBaseTemplate> result = new List<ConverterBaseTemplate>();

			foreach (ConverterBaseTemplate t in converterTemplateDict.Values) {
				// A template matches when module type and telegram number are equal and its bus id
				// either equals the requested one or is null, acting as a wildcard; a template
				// with a null telegram number never matches.
				if ( t.ModuleType == moduleType && ( t.TelegramNumber == telegramNumber ) 
					&& (( t.ModuleBusId == moduleBusId ) || ( t.ModuleBusId == null )) )
				{
					result.Add( t );
				}
			}

			return result;
		}
	}
}
