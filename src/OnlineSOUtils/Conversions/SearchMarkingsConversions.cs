using System;
using OnlineSOs.Enumerations.SearchMarkings;

namespace OnlineSOUtils.Conversions
{
    public static class SearchMarkingsConversions
    {
        // Simple converts...

        public static SearchMarkingsResultElementTypeSO ByteToSearchMarkingsResultElementTypeSO(byte type)
        {
            // Only 1 to 4 are mapped; any other byte, zero included, returns the enum default
            // without raising an error.
            switch (type)
            {
                case 0x01: return SearchMarkingsResultElementTypeSO.KeySet;
                case 0x02: return SearchMarkingsResultElementTypeSO.ElectronicKey;
                case 0x03: return SearchMarkingsResultElementTypeSO.MechanicalKey;
                case 0x04: return SearchMarkingsResultElementTypeSO.System;
                default: return default(SearchMarkingsResultElementTypeSO);
            }
        }

        /// <summary>
        /// Turns user search text into a LIKE pattern escaped with backslash: * becomes %, ?
        /// becomes _, and the characters \ % _ [ ] are escaped.
        /// </summary>
        public static string FilterToSQLFilter(string filter)
        {
            //
            // Prepare the "SQL" like filter (if there)...
            //

            // Validate null...
            if (filter == null)
            {
                // A null filter is handed back as null, so callers must handle null themselves.
                return (filter);
            }

            // Clean the filter (start and end of string)...
            var localFilter = filter.Trim();

            // Validate that the filter is not empty...
            if (string.IsNullOrEmpty(localFilter))
            {
                // A filter of only whitespace comes back as an empty string, not as a match-all
                // pattern.
                return (localFilter);
            }

            //
            // Create the "wildcards' replacing strings...
            //

            // Initalize the random object...
            var rnd = new Random();

            // Creating random guards for ids...
            var starGuard = NextInt64(rnd);
            // Each call draws two fresh 64-bit values, so the result is only correct if neither
            // value's text already appears in the trimmed filter.
            var questionMarkGuard = NextInt64(rnd);

            // Bracketed wildcards are swapped for random numbers first so the escaping and
            // wildcard steps below skip them; they come back as a literal * and ? at the end. For
            // example "a[*]b" gives "a*b", while "a*b" gives "a%b".
            return (
                // ... replace [*] for random value...
                localFilter
                .Replace("[*]", starGuard.ToString())
                // ... replace [?] for random value...
                .Replace("[?]", questionMarkGuard.ToString())
                // ... escape backslash...
                .Replace("\\", "\\\\")
                // ... escape percentage...
                .Replace("%", "\\%")
                // ... escape low dash...
                .Replace("_", "\\_")
                // ... escape open square bracket...
                .Replace("[", "\\[")
                // ... escape closed square bracket...
                .Replace("]", "\\]")
                // ... replace * for '%' (unknow number of characters)...
                .Replace("*", "%")
                // ... replace ? for '_' single character (same as MySQL REGEXP(.))
                .Replace("?", "_")
                // ... replace random value with * ...
                .Replace(starGuard.ToString(), "*")
                // ... replace random value with ? ...
                .Replace(questionMarkGuard.ToString(), "?")
                );
        }

        //
        // Private methods...
        //

        private static Int64 NextInt64(Random rnd)
        {
            // Fills all eight bytes, so the value can be negative and its text may start with a
            // minus sign.
            var buffer = new byte[8];
            rnd.NextBytes(buffer);
            return BitConverter.ToInt64(buffer, 0);
        }
    }
}
