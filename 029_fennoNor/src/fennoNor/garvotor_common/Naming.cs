/*
 * Produces a name not yet used in a set: it appends to a prefix a number one higher than the
 * largest number already found after that prefix.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace fennoNor.garvotor_common
{
    public static class Naming
    {
        public static string GetNextName(IEnumerable<string> names, string prefix, bool ignoreCase = false) => GetNextName(names, s => s, prefix, ignoreCase); 

        public static string GetNextName<T>(IEnumerable<T> elements, System.Func<T, string> nameSelector, string prefix, bool ignoreCase = false)
        {
            var names = elements.Select(nameSelector).ToList();
            // An unused bare prefix is returned as is. This check is always case-sensitive;
            // ignoreCase affects only the numbered match below.
            if (!names.Contains(prefix)) return prefix;

            var options = ignoreCase ? RegexOptions.IgnoreCase : 0;
            // Matches the escaped prefix, optional whitespace, then a number with no leading zero.
            var regex = new Regex(Regex.Escape(prefix) + @"(?:\s*)(?<number>[1-9]\d*)", options);

            // Takes the highest matched number, or 0 when none match. So {"Wall","Wall 2","Wall
            // 7"} gives "Wall 8", and {"Wall"} gives "Wall 1".
            ulong number = names
                .Select(n => regex.Match(n))
                .Where(m => m.Success)
                .Select(m =>
                {
                    // Digit runs too large for ulong count as ulong.MaxValue.
                    if (!ulong.TryParse(m.Groups["number"].Value, out var n)) return ulong.MaxValue;
                    return n;
                })
                .OrderByDescending(n => n)
                .FirstOrDefault();
            if (number != ulong.MaxValue)
                return $"{prefix} {number + 1}";

            // max was reached...
            var maxName = $"{prefix} {ulong.MaxValue}";
            // When the maximum is ulong.MaxValue, "prefix MaxValue" becomes the new prefix and the
            // search repeats on it.
            return GetNextName(names, maxName, ignoreCase);
        }
    }
}
