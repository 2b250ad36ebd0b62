/*
 * Reads a CustomerId back out of one line of source text that holds a Customer attribute written
 * with its full class name. The member name is cut from the match and resolved through
 * CustomerIdUtil.GetCustomerId.
 */
using System;
using System.Text.RegularExpressions;
using Declarations;

namespace Declarations
{
    public class CustomerAttributeUtil
    {
        /// <summary>
        /// Matches only the long form "[CustomerAttribute(CustomerId.X)]", so the short
        /// "[Customer(...)]" form shown below does not match.
        /// </summary>
        private static string searchPattern = "\\[CustomerAttribute\\(CustomerId\\..*\\)\\]";

        public static CustomerId? Parse(string line)
        {
            MatchCollection mC = Regex.Matches(line, searchPattern);
            // A line with no match or more than one match falls through to null.
            if (mC.Count == 1)
            {
                Match m = mC[0];
                // The name runs from after the first dot to before the last closing parenthesis,
                // e.g. "[CustomerAttribute(CustomerId.WOLF)]" gives "WOLF".
                int iStart = m.Value.IndexOf('.') + 1;
                int iEnd = m.Value.LastIndexOf(')');
                if (iStart > 0 && iStart < iEnd)
                {
                    string customerIdText = m.Value.Substring(iStart, iEnd - iStart);
                    // A name that is not in the customer table throws ArgumentException here
                    // rather than returning null.
                    return CustomerIdUtil.GetCustomerId(customerIdText);
                }
            }
            return null;
        }
    }


    // Test der Methoden
    [Customer(CustomerId.LORNETO)]
    [Customer(CustomerId.ALLGEMEIN)]
    class ExampleAttributeUsage
    {
    }
}
