/*
 * Defines a numeric converter template whose Type chooses a preset of scaling factor, offset,
 * decimal places, signedness and char flag. The preset is applied through a static table of setter
 * delegates. Each field can then be overridden through its own property. Two optional C#
 * expressions, one for the bus value and one for the display value, are compiled at runtime into
 * IFormulaFunction instances when their string properties are assigned. CreateId builds the
 * template key from addressing data, module type, bus id and type.
 */
using System;
using Utilities;
using System.Collections.Generic;
using CommunicationElsterDeclarations;

namespace ConverterTemplate
{
	public enum NumericConverter16Type
	{
		Int,
		Int10,
		Int100,
		Uint,
		Char,
		IntDiv60
	}

	public class NumericConverter16Template : ConverterBaseTemplate
	{
		/// <summary>
		/// Null until Type is assigned; the parameterless constructor leaves factor 1, offset 0,
		/// decimalPlaces 0 and signed.
		/// </summary>
		NumericConverter16Type? type = null;
		decimal factor = 1;
		decimal offset = 0;
		int decimalPlaces;
		IFormulaFunction formulaCalcBusValue;
		IFormulaFunction formulaCalcDisplayValue;
		string formulaCalcBusValueStr;
		string formulaCalcDisplayValueStr;
		bool isSigned = true;
		bool isChar = false;

		private delegate void PredefinedSetter( NumericConverter16Template obj );

		private static Dictionary<NumericConverter16Type, PredefinedSetter> creatorTable = new Dictionary<NumericConverter16Type, PredefinedSetter>();

		/// <summary>
		/// Shared by all instances so each compiled formula class gets a distinct name.
		/// </summary>
		static int formulaFunctionNr = 0;

		static NumericConverter16Template()
		{
			creatorTable.Add( NumericConverter16Type.Int, SetInt );
			creatorTable.Add( NumericConverter16Type.Int10, SetInt10 );
			creatorTable.Add( NumericConverter16Type.Int100, SetInt100 );
			creatorTable.Add( NumericConverter16Type.Uint, SetUint );
			creatorTable.Add( NumericConverter16Type.Char, SetChar );
			creatorTable.Add( NumericConverter16Type.IntDiv60, SetIntDiv60 );
		}

		public NumericConverter16Template()
		{
		}

		public NumericConverter16Template( string templateId, ModuleType moduleTyp, TelegrammNumber tgrnumber, TelegrammNumber? extendedTgr, int? moduleBusId, NumericConverter16Type type )
			: base( templateId, moduleTyp, tgrnumber, extendedTgr, moduleBusId )
		{
			this.Type = type;
		}

		public NumericConverter16Template( string templateId, ModuleType moduleTyp, int storageAddress, TelegrammNumber? extendedTgr, int? moduleBusId, NumericConverter16Type type )
			: base( templateId, moduleTyp, storageAddress, extendedTgr, moduleBusId )
		{
			this.Type = type;
		}


		/// <summary>
		/// Applying a preset overwrites factor, offset, decimal places, signedness and the char
		/// flag, so Type must be set before any of these is customised.
		/// </summary>
		public NumericConverter16Type? Type
		{
			get { return type; }
			set
			{
				if ( value == null )
					throw new ArgumentException( "Type ist nicht gesetzt", "Type" );

				PredefinedSetter settter = null;
				if ( !creatorTable.TryGetValue( value.Value, out settter ) )
					throw new ArgumentException( String.Format( "PredefinedSetter {0} ist unbekannt", value ), "Type" );

				settter( this );
			}
		}

		public decimal Factor
		{
			get { return factor; }
			set { factor = value; }
		}

		public decimal Offset
		{
			get { return offset; }
			set { offset = value; }
		}

		public bool IsChar
		{
			get { return isChar; }
			set { isChar = value; }
		}

		public bool IsSigned
		{
			get { return isSigned; }
			set { isSigned = value; }
		}

		public int DecimalPlaces
		{
			get { return decimalPlaces; }
			set { decimalPlaces = value; }
		}

		[System.Xml.Serialization.XmlElement( "FormulaCalcBusValue" )]
		public string FormulaCalcBusValueStr
		{
			get { return formulaCalcBusValueStr; }
			set
			{
				formulaCalcBusValueStr = value;
				// Compiles on every assignment, including during XML deserialization, and replaces
				// the previous compiled function.
				formulaCalcBusValue = CompileConverterFunction( value );
			}
		}

		[System.Xml.Serialization.XmlElement( "FormulaCalcDisplayValue" )]
		public string FormulaCalcDisplayValueStr
		{
			get { return formulaCalcDisplayValueStr; }
			set
			{
				formulaCalcDisplayValueStr = value;
				formulaCalcDisplayValue = CompileConverterFunction( value );
			}
		}

		[System.Xml.Serialization.XmlIgnore]
		public IFormulaFunction FormulaCalcBusValue
		{
			get { return formulaCalcBusValue; }
		}

		[System.Xml.Serialization.XmlIgnore]
		public IFormulaFunction FormulaCalcDisplayValue
		{
			get { return formulaCalcDisplayValue; }
		}

		

		private static void SetInt( NumericConverter16Template obj )
		{
			obj.decimalPlaces = 0;
			obj.factor = 1;
			obj.offset = 0;
			obj.type = NumericConverter16Type.Int;
			obj.isSigned = true;
			obj.isChar = false;
		}

		private static void SetInt10( NumericConverter16Template obj )
		{
			// Pairs factor 10 with one decimal place; Int100 likewise pairs factor 100 with two.
			obj.decimalPlaces = 1;
			obj.factor = 10;
			obj.offset = 0;
			obj.type = NumericConverter16Type.Int10;
			obj.isSigned = true;
			obj.isChar = false;
		}

		private static void SetInt100( NumericConverter16Template obj )
		{
			obj.decimalPlaces = 2;
			obj.factor = 100;
			obj.offset = 0;
			obj.type = NumericConverter16Type.Int100;
			obj.isSigned = true;
			obj.isChar = false;
		}

		private static void SetUint( NumericConverter16Template obj )
		{
			obj.decimalPlaces = 0;
			obj.factor = 1;
			obj.offset = 0;
			obj.type = NumericConverter16Type.Uint;
			obj.isSigned = false;
			obj.isChar = false;
		}

		private static void SetChar( NumericConverter16Template obj )
		{
			obj.decimalPlaces = 0;
			obj.factor = 1;
			obj.offset = 0;
			obj.type = NumericConverter16Type.Char;
			obj.isSigned = true;
			obj.isChar = true;
		}

		private static void SetIntDiv60(NumericConverter16Template obj)
		{
			obj.decimalPlaces = 0;
			// This is 1/60 rounded to decimal's 28 fractional digits, so it is slightly larger
			// than exact 1/60.
			obj.factor = 0.0166666666666666666666666667M;
			obj.offset = 0;
			obj.type = NumericConverter16Type.IntDiv60;
			obj.isSigned = true;
			obj.isChar = false;
		}

		public IFormulaFunction CompileConverterFunction( string calcFunction )
		{
			// Names run CompiledFormulaFunction0, CompiledFormulaFunction1 and so on; the prefix
			// differs from the multi-telegram template's, so the two counters cannot collide.
			string className = String.Format( "CompiledFormulaFunction{0}", formulaFunctionNr++ );

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine( "using System;" );
			sb.AppendFormat( "public class {0} : ConverterTemplate.NumericConverter16Template.IFormulaFunction {{", className );
			sb.AppendLine();
			sb.Append( "public double Calculate(double val){" );
			sb.AppendLine();
			// For the formula "val * 2" the method body becomes "return val * 2;"; the text must
			// be a C# expression in val convertible to double, and the System namespace is in
			// scope.
			sb.AppendFormat( "return {0}; }} }}", calcFunction );

			// References ConverterTemplate.dll so the nested IFormulaFunction resolves, and
			// System.dll for the imported namespace.
			object instance = CompilerUtil.CompileClassAndCreateInstance( className, sb.ToString(), "ConverterTemplate.dll", "System.dll" );
			return (IFormulaFunction)instance;
		}

		public override string CreateId()
		{
			// Shape is "tgr(ext)-module(busId)-type"; unlike the binary template it carries no
			// bitmask.
			string id = String.Format(
				"{0}({1})-{2}({3})-{4}",
				GetTelegramNumberStr(),
				GetIsExtendedTelegrammStr(),
				Util.GetString<ModuleType>( this.ModuleType ),
				Util.GetString( this.ModuleBusId ),
				Util.GetString( this.Type ) );
			return id;
		}

		/// <summary>
		/// Generated classes implement this nested interface by its full name
		/// ConverterTemplate.NumericConverter16Template.IFormulaFunction.
		/// </summary>
		public interface IFormulaFunction
		{
			double Calculate( double val );
		}
	}
}
