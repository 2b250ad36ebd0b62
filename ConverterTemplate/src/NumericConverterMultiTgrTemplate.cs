/*
 * Describes a converter built from several telegram numbers, whose display value comes from one
 * formula over an int array. The formula text is compiled at runtime into an IFormulaFunction as
 * soon as FormulaCalcDisplayValueStr is assigned. The constructor uses the base overload without
 * telegram number or storage address, so the base TelegramNumber stays unset unless it is assigned
 * separately. CreateId keys the template on the first telegram number in the list.
 */
using System;
using Utilities;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using CommunicationElsterDeclarations;

namespace ConverterTemplate
{

	public class NumericConverterMultiTgrTemplate : ConverterBaseTemplate
	{
		/// <summary>
		/// Starts empty; the constructor replaces it with the list reference the caller passes.
		/// </summary>
		private List<CommunicationElsterDeclarations.TelegrammNumber> telegramNumberList = new List<CommunicationElsterDeclarations.TelegrammNumber>();
		int decimalPlaces;
		IFormulaFunction formulaCalcDisplayValue;
		string formulaCalcDisplayValueStr;
		static int formulaFunctionNr = 0;

		public NumericConverterMultiTgrTemplate()
		{
		}

		public NumericConverterMultiTgrTemplate( string templateId, ModuleType moduleTyp, List<CommunicationElsterDeclarations.TelegrammNumber> tgrnumberList, 
			CommunicationElsterDeclarations.TelegrammNumber? extendedTgr, int? moduleBusId ) 
			: base( templateId, moduleTyp, extendedTgr, moduleBusId )
		{
			this.telegramNumberList = tgrnumberList;
		}

		[XmlArrayItem( "TelegramNumber" )]
		public List<CommunicationElsterDeclarations.TelegrammNumber> TelegramNumberList
		{
			get { return telegramNumberList; }
			set { telegramNumberList = value; }
		}

		public int DecimalPlaces
		{
			get { return decimalPlaces; }
			set { decimalPlaces = value; }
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
		public IFormulaFunction FormulaCalcDisplayValue
		{
			get { return formulaCalcDisplayValue; }
		}

		public IFormulaFunction CompileConverterFunction( string calcFunction )
		{
			// Names run NumericConverterMultiTgrTemplate_0, _1 and so on, distinct from the
			// single-telegram template's generated names.
			string className = String.Format( "NumericConverterMultiTgrTemplate_{0}", formulaFunctionNr++ );

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine( "using System;" );
			sb.AppendFormat( "public class {0} : ConverterTemplate.NumericConverterMultiTgrTemplate.IFormulaFunction {{", className );
			sb.AppendLine();
			// The expression indexes the array, for example "val[0] * 256 + val[1]".
			sb.Append( "public double Calculate(int[] val){" );
			sb.AppendLine();
			sb.AppendFormat( "return {0}; }} }}", calcFunction );

			object instance = CompilerUtil.CompileClassAndCreateInstance( className, sb.ToString(), "ConverterTemplate.dll", "System.dll" );
			return (IFormulaFunction)instance;
		}

		public override string CreateId()
		{
			// Reads TelegramNumberList[0], so an empty list throws ArgumentOutOfRangeException;
			// the shape is "tgr(ext)-module(busId)".
			string id = String.Format(
				"{0}({1})-{2}({3})",
				Util.GetString<CommunicationElsterDeclarations.TelegrammNumber>( this.TelegramNumberList[0] ),
				GetIsExtendedTelegrammStr(),
				Util.GetString<ModuleType>( this.ModuleType ),
				Util.GetString( this.ModuleBusId ) );
			return id;
		}

		public interface IFormulaFunction
		{
			double Calculate( int[] val );
		}
	}
}
