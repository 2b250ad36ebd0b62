using System;

namespace Utilities
{
	/// <summary>
	/// Static Helper Class for all Kinds of Util Functions
	/// </summary>
	public class Util
	{
		/// <summary>
		/// Formatted function to output a nullable value. For nullable values the String 'null'
		/// is returned in case no value is specified.
		/// </summary>
		public static string GetString<T>(T? val) where T : struct
		{
            return val.HasValue ? val.Value.ToString() : "null";
		}
	}

    #region FahrenheitCelsiusConversions
    public class FahrenheitCelsiusConversion
    {
        #region Celsius2Fahrenheit

        private static Int16 Kelvin2RankineIntern(Int16 kelvin)
        {
            int i;

            i = kelvin * 18;         /* * 1.8 * 10 */
            int rest = i % 10;              /* berechne rest */
            i = (i - rest) / 10;            /* rest vom quotienten wegnehmen */

            /* x-kommastelle runden */
            if (rest > 4)
            {
                i++;
            }
            if (rest < -4)
            {
                i--;
            }

            rest = kelvin % 10;

            //37..39 °C: 98,55 °F		50..53 °C: 123,05 °F
            if ((kelvin < 0 && (rest == -3 || rest == -4)) ||
                (kelvin > 0 && (rest == 6 || rest == 7)))
            {
                i -= 1;
            }

            //38.4..38.9 °C: 101,25 °F	53.2..53.8 °C: 127,8 °F
            if ((kelvin > 0 && (rest == 3 || rest == 4)) ||
                (kelvin < 0 && (rest == -6 || rest == -7)))
            {
                i += 1;
            }

            //37.0..39.0 °C: -4,65 °F
            if (kelvin < 0 && kelvin % 10 == -5)
            {
                i -= 1;
            }

            //-0.5..0.5 °C: 1,35 °F
            if (kelvin > 0 && kelvin % 10 == 5)
            {
                i += 1;
            }

            // Mind. Wert von int16 ist +/-3276.7°C bzw. +/-4586.8°F
            return (Int16)i;
        }

        /// <summary>
        /// Rechnet Celsius in Fahrenheit um.
        /// Argument in Grad-Celsius, Ergebnis in Grad-Fahrenheit
        /// </summary>
        public static decimal Celsius2Fahrenheit(decimal celsius)
        {
            int retVal = Kelvin2RankineIntern((Int16)(celsius * 10));
            retVal += 320;

            return (decimal)((Int16)retVal / 10.0);
        }

        /// <summary>
        /// Rechnet Kelvin in Rankine um.
        /// Argument in Kelvin, Ergebnis in Rankine
        /// </summary>
        public static decimal Kelvin2Rankine(decimal kelvin)
        {
            int retVal = Kelvin2RankineIntern((Int16)(kelvin * 10));
            return (decimal)((Int16)retVal / 10.0);
        }

        #endregion
    }
    #endregion

    public class ApplicationStatus
    {
        public class ApplicationDataRequestArgs : EventArgs
        {
            public int DataloggerLanguageIndex = -1;
            public int MaxProtocolItems;            
        }


        public delegate void ApplicationDataRequestHandler(object sender, ApplicationDataRequestArgs args);
        public static event ApplicationDataRequestHandler ApplicationDataRequest;

        static int softwareRevision;
        public static int SoftwareRevision
        {
            get { return softwareRevision; }
            set { softwareRevision = value; }
        }

        static bool isFahrenheitSelected;
        public static bool IsFahrenheitSelected
        {
            get { return isFahrenheitSelected; }
            set
            {
                isFahrenheitSelected = value;
                if (isFahrenheitSelected)
                    Declarations.UnitUtil.SwitchToFahrenheit();
                else
                    Declarations.UnitUtil.SwitchToCelsius();
            }
        }

        public static int DataloggerLanguageIndex
        {
            get { return GetApplicationData().DataloggerLanguageIndex; }
        }

        public static int MaxProtocolItems
        {
            get { return GetApplicationData().MaxProtocolItems; }
        }

        static ApplicationDataRequestArgs GetApplicationData()
        {
            ApplicationDataRequestArgs args = new ApplicationDataRequestArgs();
            if (ApplicationDataRequest != null)
            {
                ApplicationDataRequest(null, args);
            }
            return args; 
        }
    }

    /// <summary>
    /// Helper Class for unit conversions
    /// </summary>
    public class UnitConversion
    {
        public delegate decimal convertTo(decimal val);
        static System.Collections.Generic.Dictionary<string, convertTo> unitConversionFunctions;
        static UnitConversion()
        {
            unitConversionFunctions = new System.Collections.Generic.Dictionary<string, convertTo>();
            unitConversionFunctions.Add
                (Declarations.UnitUtil.GetUnitText(Declarations.Unit.METRIC) + 
                 Declarations.UnitUtil.GetUnitText(Declarations.Unit.IMPERIAL),
                 FahrenheitCelsiusConversion.Celsius2Fahrenheit);

            unitConversionFunctions.Add
                (Declarations.UnitUtil.GetUnitText(Declarations.Unit.SI) +
                 Declarations.UnitUtil.GetUnitText(Declarations.Unit.KELVIN),
                 FahrenheitCelsiusConversion.Kelvin2Rankine);


        }

        /// <summary>
        /// Converts the given value from one unit to another.
        /// This function throws a NotImplementedException in case no conversion is defined
        /// </summary>
		public static decimal Convert(decimal val, Declarations.Unit from, Declarations.Unit to)
        {
            convertTo convertmethod;
            if (unitConversionFunctions.TryGetValue(
                Declarations.UnitUtil.GetUnitText(from) + Declarations.UnitUtil.GetUnitText(to), out convertmethod))
            {
                return convertmethod(val);
            }
            else
            {
                throw new NotImplementedException(string.Format("Keine Konvertierung von {0} nach {1} definiert", from, to));
            }
        }
    }
}
