/*
 * Formats a TimeSpan as its two largest non-zero units.
 */
using System;
using System.Linq;

namespace BeldaVex
{
    public static class TimeSpanExtensions
    {
        /// <summary>
        /// The two largest non-zero units, such as "2 days 4 hours", "1 hour" or "45 seconds".
        /// </summary>
        public static string ToUserFriendlyString(this TimeSpan span)
        {
            var units = new[]
            {
                Tuple.Create(span.Days, "day"),
                Tuple.Create(span.Hours, "hour"),
                Tuple.Create(span.Minutes, "minute"),
                Tuple.Create(span.Seconds, "second")
            };
            // Zero units are skipped rather than ending the count, so 1 day 0 hours 5 minutes
            // gives "1 day 5 minutes". Units after the second non-zero one are dropped, not
            // rounded: 2 days 4 hours 30 minutes gives "2 days 4 hours".
            var parts = units.Where(u => u.Item1 != 0).Take(2)
                .Select(u => String.Format("{0} {1}{2}", u.Item1, u.Item2, u.Item1 == 1 ? "" : "s"));
            string text = String.Join(" ", parts);
            // The text is empty only when days through seconds are all zero, as for a span under
            // one second.
            return text.Length > 0 ? text : "0 seconds";
        }
    }
}
