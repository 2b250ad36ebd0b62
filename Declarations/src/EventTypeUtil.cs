/*
 * Converts EventType values to display words and back through one table built by the static
 * constructor. Null passes through as null in both directions, and a value or word without an
 * entry throws ArgumentException.
 */
using System;
using System.Collections.Generic;

namespace Declarations
{
    public enum EventType
    {
        Err,           // 0b
        Warn,          // 1b
        Info,          // 2b
        P,             // 3b
        /// <summary>
        /// Error shares Err's value 0, so it is the same key in the table and
        /// GetEventTypeText(EventType.Error) gives "Error".
        /// </summary>
        Error = Err
    };

    public class EventTypeUtil
    {
        private static Dictionary<EventType, string> eventTypeTextTable = new Dictionary<EventType, string>();

        static EventTypeUtil()
        {
            eventTypeTextTable.Add(EventType.Err, "Error");
            eventTypeTextTable.Add(EventType.Warn, "Warning");
            eventTypeTextTable.Add(EventType.Info, "Info");
            // The texts differ from the member names, so parsing needs the display word:
            // GetEventType("Warning") gives Warn, while GetEventType("Warn") throws.
            eventTypeTextTable.Add(EventType.P, "Value");
        }

        public static string GetEventTypeText(EventType? eventType)
        {
            string text = null;
            if (eventType.HasValue)
                if (!eventTypeTextTable.TryGetValue(eventType.Value, out text))
                    throw new ArgumentException(String.Format("Kein Eintrag gefunden {0}", eventType.Value));
            return text;
        }

        /// <summary>
        /// Matching is ordinal and case-sensitive; null or empty text gives null rather than
        /// throwing.
        /// </summary>
        public static EventType? GetEventType(string eventTypeText)
        {
            if (eventTypeText != null && eventTypeText.Length > 0)
            {
                foreach (KeyValuePair<EventType, string> pair in eventTypeTextTable)
                {
                    if (pair.Value == eventTypeText)
                        return pair.Key;                                    // Rückgabe Aufzählungselement
                }
                throw new ArgumentException(String.Format("Kein Eintrag für die Einheit {0} gefunden", eventTypeText));
            }
            return null;
        }
    }
}
