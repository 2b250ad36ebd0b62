/*
 * Defines a read-only binary converter template and the ICondition test that decides whether a raw
 * integer means "on". Assigning Type looks up a static table of setter delegates, and the matching
 * setter stores the preset type and the char flag. The on-test is DefaultCondition (any positive
 * value) until SourceCodeConditionStateOn is assigned. From then on it is a class compiled at
 * runtime from a C# boolean expression. Bitmask is held as an int? but reaches XML through the
 * string property BitmaskStr. CreateId builds a key from the addressing data, the bitmask, the
 * module type, the bus id and the type.
 */
using CommunicationElsterDeclarations;
using log4net;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ConverterTemplate
{
	public enum BinaryReadOnlyConverterType
	{
		UInt,
		Char,
	}

	public interface ICondition
	{
		bool IsStateOn( int val );
	}

	class DefaultCondition : ICondition
	{
		#region ICondition Members

		/// <summary>
		/// Treats a value as on only when it is strictly positive, so 0 and negative values are
		/// off.
		/// </summary>
		public bool IsStateOn( int val )
		{
			return val > 0;
		}

		#endregion
	}

	public class BinaryReadOnlyConverterTemplate : ConverterBaseTemplate
	{
		/// <summary>
		/// Starts as UInt with isChar false, which matches what SetUInt would set, so the
		/// parameterless constructor yields a consistent UInt template.
		/// </summary>
		BinaryReadOnlyConverterType? type = BinaryReadOnlyConverterType.UInt;

		private static ILog logger = LogManager.GetLogger( typeof( BinaryReadOnlyConverterTemplate ) );
		string          sourceCodeConditionStateOn = null;
		int?            bitmask = null;
		/// <summary>
		/// Shared by all instances and incremented on every compile, so each generated class gets a
		/// distinct name.
		/// </summary>
		static int conditionId = 0;

		private delegate void PredefinedSetter( BinaryReadOnlyConverterTemplate obj );

		private ICondition conditionStateOn = new DefaultCondition();

		bool isChar = false;


		/// <summary>
		/// Filled once in the static constructor; the Type setter accepts only enum values that
		/// have an entry here.
		/// </summary>
		private static Dictionary<BinaryReadOnlyConverterType, PredefinedSetter> creatorTable = new Dictionary<BinaryReadOnlyConverterType, PredefinedSetter>();
		static BinaryReadOnlyConverterTemplate()
		{
			creatorTable.Add( BinaryReadOnlyConverterType.Char, SetChar );
			creatorTable.Add( BinaryReadOnlyConverterType.UInt, SetUInt );
		}

		public BinaryReadOnlyConverterTemplate()
		{
		}

		public BinaryReadOnlyConverterTemplate( string templateId, ModuleType moduleTyp, TelegrammNumber tgrnumber,
			TelegrammNumber? extendedTgr, int? moduleBusId, BinaryReadOnlyConverterType type )
			: base( templateId, moduleTyp, tgrnumber, extendedTgr, moduleBusId )
		{
			this.Type = type;
		}

		public BinaryReadOnlyConverterTemplate( string templateId, ModuleType moduleTyp, int storageAddress,
		TelegrammNumber? extendedTgr, int? moduleBusId, BinaryReadOnlyConverterType type )
			: base( templateId, moduleTyp, storageAddress, extendedTgr, moduleBusId )
		{
			this.Type = type;
		}


		public BinaryReadOnlyConverterType? Type
		{
			get { return type; }
			set
			{
				// A null type and any enum value missing from creatorTable, such as an
				// out-of-range cast integer, both raise ArgumentException.
				if ( value == null )
					throw new ArgumentException( "Type ist nicht gesetzt", "Type" );

				PredefinedSetter settter = null;
				if ( !creatorTable.TryGetValue( value.Value, out settter ) )
					throw new ArgumentException( String.Format( "PredefinedSetter {0} ist unbekannt", value ), "Type" );

				settter( this );
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public int? Bitmask
		{
			get { return bitmask; }
			set { bitmask = value; }
		}

		[System.Xml.Serialization.XmlElement( "Bitmask" )]
		public string BitmaskStr
		{
			// Writes hex with at least two digits: 5 gives "0x05", 255 gives "0xff" and 4096 gives
			// "0x1000".
			get { return bitmask == null ? null : String.Format( "0x{0:x2}", bitmask.Value ); }
			set
			{
				// The prefix check is case-sensitive, so only a lowercase "0x" selects hex: "0x1F"
				// parses "1F" as 31, while "31" is read as decimal 31.
				String valStr = value.Trim();
				if ( valStr.StartsWith( "0x" ) )
				{
					bitmask = int.Parse( valStr.Substring( 2 ), NumberStyles.HexNumber );
				}
				else
				{
					bitmask = int.Parse( value );
				}
			}
		}


		public bool IsChar
		{
			get { return isChar; }
			set { isChar = value; }
		}

		[System.Xml.Serialization.XmlElement( "ConditionStateOn" )]
		public string SourceCodeConditionStateOn
		{
			get
			{
				return sourceCodeConditionStateOn;
			}
			set
			{
				sourceCodeConditionStateOn = value;
				// Compiles as soon as the text is assigned, including during XML deserialization,
				// and replaces the DefaultCondition.
				conditionStateOn = CompileCondition( value );
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public ICondition ConditionStateOn
		{
			get { return conditionStateOn; }
		}

		private static void SetUInt( BinaryReadOnlyConverterTemplate obj )
		{
			obj.type = BinaryReadOnlyConverterType.UInt;
			obj.isChar = false;
		}

		private static void SetChar( BinaryReadOnlyConverterTemplate obj )
		{
			obj.type = BinaryReadOnlyConverterType.Char;
			obj.isChar = true;
		}

		public ICondition CompileCondition( string conditionText )
		{
			string className = String.Format( "CompiledCondition{0}", conditionId++ );

			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.AppendFormat( "public class {0} : ConverterTemplate.ICondition {{", className );
			sb.Append( "public bool IsStateOn(int val){" );
			// For the text "val == 3" the source becomes "public class CompiledCondition0 :
			// ConverterTemplate.ICondition {public bool IsStateOn(int val){return val == 3; } }";
			// the doubled braces are format escapes.
			sb.AppendFormat( "return {0}; }} }}", conditionText );

			// ConverterTemplate.dll is referenced so the generated class can implement ICondition.
			object instance = Utilities.CompilerUtil.CompileClassAndCreateInstance( className, sb.ToString(), "ConverterTemplate.dll" );

			return (ICondition)instance;
		}

		public override string CreateId()
		{
			// Shape is "tgr(ext,bitmask)-module(busId)-type"; a missing bitmask is written as the
			// literal "null".
			string id = String.Format(
				"{0}({1},{2})-{3}({4})-{5}",
				GetTelegramNumberStr(),
				GetIsExtendedTelegrammStr(),
				BitmaskStr== null ?  "null" : BitmaskStr,
				Utilities.Util.GetString<ModuleType>( this.ModuleType ),
				Utilities.Util.GetString( this.ModuleBusId ),
				Utilities.Util.GetString( this.Type ) );
			return id;
		}
	}
}
