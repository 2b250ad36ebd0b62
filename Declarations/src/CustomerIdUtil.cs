/*
 * Converts CustomerId members to their text and back through a single table filled once by the
 * static constructor. Both lookups pass null through as null and throw ArgumentException when no
 * entry matches, and CustomerIds lets callers walk every known customer without touching the
 * table.
 */
using System;
using System.Collections.Generic;

namespace Declarations
{
    public enum CustomerId
    {
        LORNETO,
        WOLF,
        MIDAFEN,
        ALLGEMEIN,
        CUST_STANDARD,
        IXDALIN,
        Switzerland,
        COMPACT_SOFTWARE
    };

    public class CustomerIdUtil
    {
        /// <summary>
        /// Each text is spelled exactly like its enum member, case included, so the text form
        /// round-trips through GetCustomerId.
        /// </summary>
        private static Dictionary<CustomerId, string> customerIdTextTable = new Dictionary<CustomerId, string>();

        static CustomerIdUtil()
        {
            customerIdTextTable.Add(CustomerId.LORNETO, "LORNETO");
            customerIdTextTable.Add(CustomerId.WOLF, "WOLF");
            customerIdTextTable.Add(CustomerId.MIDAFEN, "MIDAFEN");
            customerIdTextTable.Add(CustomerId.ALLGEMEIN, "ALLGEMEIN");
            customerIdTextTable.Add(CustomerId.CUST_STANDARD, "CUST_STANDARD");
            customerIdTextTable.Add(CustomerId.IXDALIN, "IXDALIN");
            customerIdTextTable.Add(CustomerId.Switzerland, "Switzerland");
            customerIdTextTable.Add(CustomerId.COMPACT_SOFTWARE, "COMPACT_SOFTWARE");
        }

        /// <summary>
        /// A null argument gives null; a value outside the table, such as an int cast to
        /// CustomerId, throws.
        /// </summary>
        public static string GetText(CustomerId? customerId)
        {
            string text = null;
            if (customerId.HasValue)
                if (!customerIdTextTable.TryGetValue(customerId.Value, out text))
                    throw new ArgumentException(String.Format("Kein Eintrag gefunden {0}", customerId.Value));
            return text;
        }

        /// <summary>
        /// Searches the table linearly with ordinal, case-sensitive string equality, so "wolf"
        /// throws while "WOLF" gives CustomerId.WOLF; a null or empty text gives null instead of
        /// throwing.
        /// </summary>
        public static CustomerId? GetCustomerId(string customerIdText)
        {
            if (customerIdText != null && customerIdText.Length > 0)
            {
                foreach (KeyValuePair<CustomerId, string> pair in customerIdTextTable)
                {
                    if (pair.Value == customerIdText)
                        return pair.Key;                                    // Rückgabe Aufzählungselement
                }
                throw new ArgumentException(String.Format("Kein Eintrag gefunden {0}", customerIdText));
            }
            return null;
        }

        /// <summary>
        /// A lazy iterator: keys are read from the table only as the caller enumerates, in the
        /// dictionary's own order, not a sorted one.
        /// </summary>
        public static IEnumerable<CustomerId> CustomerIds()
        {
            foreach (KeyValuePair<CustomerId, string> pair in customerIdTextTable)
            {
                yield return pair.Key;
            }
        }
    }
}
