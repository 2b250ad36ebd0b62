/*
 * Converts an interval count and a time-base unit into milliseconds through a static
 * seconds-per-unit table, and builds a localized selector list of the three units. The alias
 * members share their values with Second, Minute and Hour, so everything here treats an alias
 * exactly like its base unit.
 */
using System;
using System.Collections.Generic;
using CommonDTO;

namespace ProtocolCommon
{
    /// <summary>
    /// IntervalTimeBaseの列挙数
    /// </summary>
    public enum IntervalTimeBase
    {
        Second,
        Minute,
        Hour,
        // The names the protocol window and the CoCo pages use; .cslog files store the names above.
        [System.Xml.Serialization.XmlIgnore] s = Second,
        [System.Xml.Serialization.XmlIgnore] Sekunden = Second,
        [System.Xml.Serialization.XmlIgnore] Minuten = Minute,
        [System.Xml.Serialization.XmlIgnore] Stunden = Hour
    }

    /// <summary>
    /// IntervalTimeBase用ユーティリティクラス
    /// </summary>
    public class IntervalTimeBaseUtil
    {
        /// <summary>
        /// Filled once by the static constructor, with one key per base unit; aliases resolve to
        /// these keys because their values are equal.
        /// </summary>
        static Dictionary<IntervalTimeBase, int> secondsTable;

        /// <summary>
        /// 静的コンストラクタ
        /// </summary>
        static IntervalTimeBaseUtil()
        {
            secondsTable = new Dictionary<IntervalTimeBase, int>();
            secondsTable.Add(IntervalTimeBase.Hour, 3600);
            secondsTable.Add(IntervalTimeBase.Minute, 60);
            secondsTable.Add(IntervalTimeBase.Second, 1);
        }

        /// <summary>
        /// セレクタリストを生成
        /// </summary>
        /// <returns>生成されたセレクタリスト</returns>
        public static List<SelectorDTO<IntervalTimeBase>> CreateSelectorList()
        {
            List<SelectorDTO<IntervalTimeBase>> retList = new List<SelectorDTO<IntervalTimeBase>>();

            CSDictionary.Wordbook wb = CSDictionary.Wordbook.getInstance();

            // Items are ordered from smallest to largest unit, and each label is the wordbook text
            // for the given key.
            retList.Add(new SelectorDTO<IntervalTimeBase>(wb.GetDictionaryText("Sekunde"), IntervalTimeBase.Second));
            retList.Add(new SelectorDTO<IntervalTimeBase>(wb.GetDictionaryText("Minute"), IntervalTimeBase.Minute));
            retList.Add(new SelectorDTO<IntervalTimeBase>(wb.GetDictionaryText("Stunde"), IntervalTimeBase.Hour));

            return retList;
        }

        /// <summary>
        /// 指定した値から、ミリ秒を取得する
        /// </summary>
        /// <param name="interval">設定値</param>
        /// <param name="timeBase">時間基準</param>
        /// <returns>ミリ秒</returns>
        public static int GetMilliSeconds(int interval, IntervalTimeBase timeBase)
        {
            int secondsValue = 0;
            if (!secondsTable.TryGetValue(timeBase, out secondsValue))
            {
                // Reached only for a value cast from an integer outside the three defined units.
                throw new ArgumentException(string.Format("Kein Eintrag für IntervalTimeBase {0} gefunden", timeBase));
            }
            // For example, 5 with Minute gives 5 * 60 * 1000 = 300000. The product must fit in an
            // int, so with Hour the interval can be at most 596.
            return interval * secondsValue * 1000;
        }
    }
}
