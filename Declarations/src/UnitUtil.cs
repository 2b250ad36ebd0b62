/*
 * Turns units into display symbols and back, and switches temperature display between Celsius and
 * Fahrenheit. The static constructor fills the symbol table once; SwitchToFahrenheit fills two
 * mapping tables that GetMappedUnit reads, and SwitchToCelsius empties them. That mapping state is
 * static and shared by every caller, so GetMappedUnit's result depends on which switch ran last.
 * CreateSelectorList wraps each symbol and unit pair in a Selector for lists that bind by property
 * name.
 */
using System;
using System.Collections.Generic;

namespace Declarations
{
    public enum Unit
    {
        C,
        K,
        K_min,
        K_percent,
        F,
        R,
        Wh,
        kWh,
        MWh,
        W,
        kW,
        MW,
        s, 
        min,
        h,
        day,
        week,
        percent,
        uA,
        mA,
        Imp,
        Imp_s,
        Imp_l, 
        U_min,
        U_min_s,
        Hz,
        l_sec,
        l_min,
        m3_h,
        ml_Imp,
        l_Imp,
        kP,
        kTn,
        kTd,
        V,
        W_m2,
        bar,
        // Unit systems: the base unit of each conversion pair (C->F, K->R).
        METRIC = C,
        IMPERIAL = F,
        SI = K,
        KELVIN = R,
        /// <summary>
        /// Aliases share their base member's value, so GetUnitText(Unit.CELSIUS) and
        /// GetUnitText(Unit.METRIC) both give "°C".
        /// </summary>
        CELSIUS = C
    };

    public class UnitUtil
    {
        /// <summary>
        /// Holds one distinct symbol for each of the 37 non-alias members; aliases need no rows of
        /// their own because they share a base member's key.
        /// </summary>
        private  static Dictionary<Unit, string> unitTextTable = new Dictionary<Unit, string>();
        /// <summary>
        /// Non-empty only while Fahrenheit is on, holding C to F and K to R; its Count doubles as
        /// the mode flag in GetMappedUnit.
        /// </summary>
        private static Dictionary<Unit, Unit> mappedToDisplayUnits = new Dictionary<Unit, Unit>();
        /// <summary>
        /// The reverse pairs, F to C and R to K, used to turn a displayed unit back into the stored
        /// one.
        /// </summary>
        private static Dictionary<Unit, Unit> mappedToDefaultUnits = new Dictionary<Unit, Unit>();

        static UnitUtil()
        {
            unitTextTable.Add(Unit.C, "°C");
            unitTextTable.Add(Unit.K, "K");
            unitTextTable.Add(Unit.K_min, "K/min");
            unitTextTable.Add(Unit.K_percent, "K/%");
            unitTextTable.Add(Unit.F, "°F");
            unitTextTable.Add(Unit.R, "°R");
            unitTextTable.Add(Unit.Wh, "Wh");
            unitTextTable.Add(Unit.kWh, "kWh");
            unitTextTable.Add(Unit.MWh, "MWh");
            unitTextTable.Add(Unit.W, "W");
            unitTextTable.Add(Unit.kW, "kW");
            unitTextTable.Add(Unit.MW, "MW");
            unitTextTable.Add(Unit.s, "s");
            unitTextTable.Add(Unit.min, "min");
            unitTextTable.Add(Unit.h, "h");
            unitTextTable.Add(Unit.day, "days");
            unitTextTable.Add(Unit.week, "weeks");
            unitTextTable.Add(Unit.percent, "%");
            unitTextTable.Add(Unit.uA, "uA");
            unitTextTable.Add(Unit.mA, "mA");
            unitTextTable.Add(Unit.Imp, "Imp");
            unitTextTable.Add(Unit.Imp_s, "Imp/s");
            unitTextTable.Add(Unit.Imp_l, "Imp/l");
            unitTextTable.Add(Unit.U_min, "U/min");
            unitTextTable.Add(Unit.U_min_s, "U/min/s");
            unitTextTable.Add(Unit.Hz, "Hz");
            unitTextTable.Add(Unit.l_sec, "l/s");
            unitTextTable.Add(Unit.l_min, "l/min");
            unitTextTable.Add(Unit.l_Imp, "l/Imp"); 
            unitTextTable.Add(Unit.ml_Imp, "ml/Imp"); 
            unitTextTable.Add(Unit.m3_h, "m³/h");
            unitTextTable.Add(Unit.kP, "kP"); 
            unitTextTable.Add(Unit.kTd, "kTd"); 
            unitTextTable.Add(Unit.kTn, "kTn"); 
            unitTextTable.Add(Unit.V, "V"); 
            unitTextTable.Add(Unit.W_m2, "W/m²"); 
            unitTextTable.Add(Unit.bar, "bar"); 
        }

        /// <summary>
        /// A null unit gives null, so an optional unit can be passed straight through; a value
        /// outside the table throws with "unit" as the parameter name.
        /// </summary>
        public static string GetUnitText(Unit? unit)
        {
            string unitText = null;
            if (unit.HasValue)
                if (!unitTextTable.TryGetValue(unit.Value, out unitText))
                    throw new ArgumentException(String.Format("Kein Eintrag für die Einheit {0} gefunden", unit.Value), "unit");
            return unitText;
        }

        /// <summary>
        /// Exact, case-sensitive reverse lookup, e.g. "kWh" gives Unit.kWh and "KWH" throws; null
        /// or empty gives null.
        /// </summary>
        public static Unit? GetUnitEnum(string unittext)
        {
            if (unittext != null && unittext.Length > 0)
            {
                foreach (KeyValuePair<Unit, string> pair in unitTextTable)
                {
                    if (pair.Value == unittext)
                        return pair.Key;                                    // Rückgabe Aufzählungselement
                }
                throw new ArgumentException(String.Format("Kein Eintrag für die Einheit {0} gefunden", unittext), "unittext");
            }
            else
                return null;
        }

        /// <summary>
        /// Returns null when the unit is null, when Fahrenheit is off, or when no mapping exists.
        /// With Fahrenheit on, C gives F and F gives C; with toDisplayUnit false only the way back
        /// (F to C) is mapped.
        /// </summary>
        public static Unit? GetMappedUnit(Unit? unit, bool toDisplayUnit)
        {
            Unit? mappedUnit = null;

            if (unit.HasValue)
            {
                // Only the display map is checked for the mode, so in Celsius mode the default map
                // is never consulted.
                if (mappedToDisplayUnits.Count > 0)
                {
                    Unit tmpUnit;
                    // When the display map has no entry, the default map is tried even with
                    // toDisplayUnit true: with Fahrenheit on, (K, true) gives R, (R, true) gives
                    // K, and (K, false) gives null.
                    if (toDisplayUnit && mappedToDisplayUnits.TryGetValue(unit.Value, out tmpUnit))
                        mappedUnit = tmpUnit;
                    else if (mappedToDefaultUnits.TryGetValue(unit.Value, out tmpUnit))
                        mappedUnit = tmpUnit;
                }
            }
            return mappedUnit;
        }

        /// <summary>
        /// The switched unit wins whenever it is non-null; e.g. (C, F) gives "°F" and (C, null)
        /// gives "°C".
        /// </summary>
        public static string ToUnitStr(Unit? masterUnit, Unit? switchedUnit)
        {
            if (switchedUnit != null)
                return GetUnitText(switchedUnit);
            else
                return GetUnitText(masterUnit);
        }

        public static void SwitchToFahrenheit()
        {
            // The C key stands for the whole set because all four entries are added together, so a
            // repeated call does nothing instead of Add throwing on a duplicate key.
            if (mappedToDisplayUnits.ContainsKey(Unit.C) == false)
            {
                mappedToDisplayUnits.Add(Unit.C, Unit.F);
                mappedToDisplayUnits.Add(Unit.K, Unit.R);
                mappedToDefaultUnits.Add(Unit.R, Unit.K);
                mappedToDefaultUnits.Add(Unit.F, Unit.C);
            }
        }

        public static void SwitchToCelsius()
        {
            // Dictionary.Remove returns false for a missing key without throwing, so calling this
            // in Celsius mode or twice does nothing.
            mappedToDisplayUnits.Remove(Unit.C);
            mappedToDefaultUnits.Remove(Unit.F);

            mappedToDisplayUnits.Remove(Unit.K);
            mappedToDefaultUnits.Remove(Unit.R);
        }

        /// <summary>
        /// Pairs a display text with a value; the two constants spell the property names as strings
        /// for code that binds by member name.
        /// </summary>
        public class Selector<T>
        {
            public const string PROPNAME_TEXT = "Text";
            public const string PROPNAME_VALUE = "Value";

            string text;
            T value;

            public Selector(string text, T value)
            {
                this.text = text;
                this.value = value;
            }

            public string Text
            {
                get { return this.text; }
                set { this.text = value; }
            }

            public T Value
            {
                get { return this.value; }
                set { this.value = value; }
            }
        }

        /// <summary>
        /// Builds a new list on every call, one Selector per symbol row, with the symbol as Text
        /// and the unit as Value, in the dictionary's enumeration order rather than a sorted one.
        /// </summary>
        public static List<Selector<Unit>> CreateSelectorList()
        {
            List<Selector<Unit>> unitSelectors = new List<Selector<Unit>>();
            foreach (KeyValuePair<Unit, string> pair in unitTextTable)
            {
                unitSelectors.Add(new Selector<Unit>(pair.Value, pair.Key));
            }
            return unitSelectors;
        }
    }
}
