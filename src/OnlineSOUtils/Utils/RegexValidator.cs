namespace OnlineSOUtils.Utils
{
    using System;
    using System.Text.RegularExpressions;

    public class RegexValidator
    {
        /// <summary>
        /// Needs at least one pattern and no null or empty entry, or it throws ArgumentException
        /// naming the index. Patterns are tried in the order given.
        /// </summary>
        public RegexValidator(String[] regexs, bool caseSensitive = true)
        {
            if (regexs == null || regexs.Length == 0)
            {
                throw new ArgumentException("Regular expressions are missing");
            }
            patterns = new Regex[regexs.Length];
            for (int i = 0; i < regexs.Length; i++)
            {
                if (regexs[i] == null || regexs[i].Length == 0)
                {
                    throw new ArgumentException("Regular expression[" + i + "] is missing");
                }
                patterns[i] = caseSensitive ? new Regex(regexs[i]) : new Regex(regexs[i], RegexOptions.IgnoreCase);
            }
        }

        /**
        * Validate a value against the set of regular expressions.
        *
        * @param value The value to validate.
        * @return <code>true</code> if value is valid, otherwise <code>false</code>.
        */
        public bool isValid(String value)
        {
            // True when any pattern matches. Nothing is anchored here, so a pattern without ^ and
            // $ passes on a partial match.
            if (value == null)
            {
                return false;
            }
            for (int i = 0; i < patterns.Length; i++)
            {
                if (patterns[i].Match(value).Success)
                {
                    return true;
                }

            }
            return false;
        }

        /**
        * Validate a value against the set of regular expressions
        * returning the array of matched groups.
        *
        * @param value The value to validate.
        * @return String array of decoded values if valid, otherwise <code>null</code>.
        */
        public String[] match(String value)
        {
            if (value == null)
            {
                return null;
            }
            // Returns the groups of the first pattern that matches, or null when none does.
            for (int i = 0; i < patterns.Length; i++)
            {
                Match matcher = patterns[i].Match(value);
                if (matcher.Success)
                {
                    int count = matcher.Groups.Count;
                    String[] groups = new String[count];
                    for (int j = 0; j < count; j++)
                    {
                        // Groups are read from 1 to Count, so the last entry asks for a group past
                        // the final one and gets an empty string. The IPv4 pattern yields four
                        // octets and then "". A pattern with no groups yields a single "".
                        groups[j] = matcher.Groups[j+1].Value;
                    }
                    return groups;
                }

            }
            return null;
        }

        /**
        * Validate a value against the set of regular expressions
        * returning a String value of the aggregated groups.
        *
        * @param value The value to validate.
        * @return Aggregated String value comprised of the <i>groups</i> matched if valid, otherwise <code>null</code>
        */
        public String validate(String value)
        {
            // Returns the groups of the first matching pattern joined together: "^(\d+)-(\d+)$" on
            // "12-34" gives "1234".
            if (value == null)
            {
                return null;
            }
            for (int i = 0; i < patterns.Length; i++)
            {
                Match matcher = patterns[i].Match(value);
                if (matcher.Success)
                {
                    int count = matcher.Groups.Count;
                    // With no capture groups, the whole match is returned.
                    if (count == 1)
                    {
                        return matcher.Groups[0].Value;
                    }
                    else
                    {
                        System.Text.StringBuilder buffer = new System.Text.StringBuilder();
                        for (int j = 0; j < count; j++)
                        {
                            string component = matcher.Groups[j+1].Value;
                            if (component != null)
                            {
                                buffer.Append(component);
                            }
                        }
                        return buffer.ToString();
                    }
                }
            }
            return null;
        }

        private Regex[] patterns = null;
    }
}
