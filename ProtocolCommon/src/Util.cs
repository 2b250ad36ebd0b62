/*
 * Turns a parameter value into a number for plotting or a string for display, preferring
 * UnitConvertedValue over the raw Value. Each public method picks the object and passes it, with
 * the value's ValueState, to a private overload that decides what to return from that state.
 * Display accepts only Update, while plotting also accepts Old; other states and null become
 * dashes or -40.
 */
using System;
using CommonDTO;

namespace ProtocolCommon
{
    /// <summary>
    /// ユーティリティーメソッド用クラス
    /// </summary>
    public class Util
    {
        /// <summary>
        /// <see cref="ParameterValueDTO.UnitConvertedValue"/>からグラフ値に変換する
        /// </summary>
        /// <param name="value">変換するパラメータ</param>
        /// <returns>グラフ値</returns>
        public static double ToGraphValue(ParameterValueDTO value)
        {
            // Without a converted value, the raw Value is plotted instead.
            if (value.UnitConvertedValue != null)
            {
                return ToGraphValue(value.UnitConvertedValue, value.ValueState);
            }
            else
            {
                return ToGraphValue(value.Value, value.ValueState);
            }
        }

        /// <summary>
        /// <see cref="ParameterValueDTO.UnitConvertedValue"/>から表示用のデータ文字列に変換する
        /// </summary>
        /// <param name="value">変換するパラメータ</param>
        /// <returns>表示用のデータ文字列</returns>
        public static string ToDisplayValue(ParameterValueDTO value)
        {
            if (value.UnitConvertedValue != null)
            {
                return ToDisplayValue(value.UnitConvertedValue, value.ValueState);
            }
            else
            {
                return ToDisplayValue(value.Value, value.ValueState);
            }
        }

        /// <summary>
        /// Returns dashes for null or any state other than Update; a boolean becomes High or Low,
        /// and anything else uses its own ToString.
        /// </summary>
        private static string ToDisplayValue(Object value, ValueState state)
        {
            if ((value == null) || (state != ValueState.Update))
            {
                return ParameterValueDTO.DASHES;
            }
            else
            {
                // Compares the runtime type exactly, so only a boxed bool takes the High/Low path.
                if (typeof(bool) == value.GetType())
                {
                    return ToDisplayValueBinaryState((bool)value);
                }
                return value.ToString();
            }
        }

        private static Double ToGraphValue(Object value, ValueState state)
        {
            // Old values are still plotted, although ToDisplayValue shows them as dashes.
            if ((value == null) || ((state != ValueState.Update) && (state != ValueState.Old)))
            {
                return -40;
            }
            else
            {
                return System.Convert.ToDouble(value);
            }
        }

        private static string ToDisplayValueBinaryState(bool value)
        {
            if (value)
            {
                return "High";
            }
            else
            {
                return "Low";
            }
        }
    }
}
