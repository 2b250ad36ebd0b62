/*
 * Abstract base that holds the addressing data shared by all converter templates: the id, module
 * type, bus id, either a telegram number or a storage address, an optional extended telegram, and
 * heating circuits. Subclasses pick one of the constructors and implement CreateId, usually with
 * the protected string helpers. ConverterIdComparer orders templates by Id.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using Utilities;

using CommunicationElsterDeclarations;

namespace ConverterTemplate
{
	/// <summary>
	/// Basisklasse für Converter-Templates
	/// </summary>
	public abstract class ConverterBaseTemplate
	{
		/// <summary>
		/// Used as the dictionary key in ConverterTemplateConfig, so it must be unique within one
		/// configuration.
		/// </summary>
		string id = "";
		int? moduleBusId = null;
		ModuleType moduleType = ModuleType.UNSET;
		TelegrammNumber? extendedTelegram;
		TelegrammNumber? telegramNumber;
		int? storageAddress;
		List<HeatingCircuit> heatingCircuitList;


		protected ConverterBaseTemplate()
		{
		}

		/// <summary>
		/// Sets neither telegram number nor storage address, so both stay null unless assigned
		/// later.
		/// </summary>
		public ConverterBaseTemplate( string templateId, ModuleType moduleTyp, TelegrammNumber? extendedTgrNumber, int? moduleBusId )
		{
			this.id = templateId;
			this.moduleType = moduleTyp;
			this.extendedTelegram = extendedTgrNumber;
			this.moduleBusId = moduleBusId;
		}

		public ConverterBaseTemplate( string templateId, ModuleType moduleTyp, TelegrammNumber tgrnumber, TelegrammNumber? extendedTgrNumber, int? moduleBusId )
		{
			this.id = templateId;
			this.moduleType = moduleTyp;
			this.telegramNumber = tgrnumber;
			this.extendedTelegram = extendedTgrNumber;
			this.moduleBusId = moduleBusId;
		}

		/// <summary>
		/// Leaves telegramNumber null, so GetTelegramNumberStr falls back to the storage-address
		/// form.
		/// </summary>
		public ConverterBaseTemplate( string templateId, ModuleType moduleTyp, int storageAddress, TelegrammNumber? extendedTgrNumber, int? moduleBusId )
		{
			this.id = templateId;
			this.moduleType = moduleTyp;
			this.StorageAddress = storageAddress;
			this.extendedTelegram = extendedTgrNumber;
			this.moduleBusId = moduleBusId;
		}

		[XmlAttribute]
		public string Id
		{
			get { return id; }
			set { id = value; }
		}

		public ModuleType ModuleType
		{
			get { return moduleType; }
			set { moduleType = value; }
		}

		public int? ModuleBusId
		{
			get { return moduleBusId; }
			set { moduleBusId = value; }
		}

		[XmlElement( "HeatingCircuit" )]
		public List<HeatingCircuit> HeatingCircuitList
		{
			get { return this.heatingCircuitList; }
			set { heatingCircuitList = value; }
		}

		public TelegrammNumber? TelegramNumber
		{
			get { return this.telegramNumber; }
			set { this.telegramNumber = value; }
		}

		public int? StorageAddress
		{
			get { return this.storageAddress; }
			set { this.storageAddress = value; }
		}


		public TelegrammNumber? ExtendedTelegramNumber
		{
			get { return this.extendedTelegram; }
			set { this.extendedTelegram = value; }
		}


		public abstract string CreateId();

		protected string GetIsExtendedTelegrammStr()
		{
			// Returns "ext" whenever an extended telegram is set; otherwise it passes null to
			// Util.GetString and returns whatever that yields.
			if ( extendedTelegram != null )
				return "ext";
			return Util.GetString( this.extendedTelegram );
		}

		protected string GetTelegramNumberStr()
		{
			if ( TelegramNumber.HasValue ) {			
				return Util.GetString( this.TelegramNumber );
			}
			// With no telegram number and storage address 12 the result is "EE" followed by
			// Util.GetString(12).
			return "EE" + Util.GetString( this.StorageAddress );
		}

		public class ConverterIdComparer : IComparer<ConverterBaseTemplate>
		{
			public int Compare( ConverterBaseTemplate lhs, ConverterBaseTemplate rhs )
			{
				// Uses String.CompareTo, which is culture-sensitive; a null Id on the left-hand
				// side throws.
				return lhs.Id.CompareTo( rhs.Id );
			}
		}
	}
}
