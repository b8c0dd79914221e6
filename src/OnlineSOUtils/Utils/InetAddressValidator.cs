namespace OnlineSOUtils.Utils
{
    using System;

    /// <summary>
    /// <p>Validates Internet Protocol (IP) addresses - both IPv6 and IPv4.</p>
    ///
    /// <p>This class provides methods to validate a candidate IP address.</p>
    /// 
    /// This class is a Singleton; you can retrieve the instance via the getInstance()
    /// method.
    /// </summary>
    public class InetAddressValidator
    {

        private static int IPV4_MAX_OCTET_VALUE = 255;

        /** Maximum value of an IP "component" if will fit in an unsigned short (2 bytes). */
        private static int MAX_UNSIGNED_SHORT = 0xffff;

        private static string IPV4_REGEX = "^(\\d{1,3})\\.(\\d{1,3})\\.(\\d{1,3})\\.(\\d{1,3})$";

        /** Maximum number of hex groups in an IPv6 address. */
        private static int IPV6_MAX_HEX_GROUPS = 8;

        //Number of max. hexadecimal digits per group
        private static int IPV6_MAX_HEX_DIGITS_PER_GROUP = 4;

        /** Singleton instance of this class. */
        private static readonly InetAddressValidator VALIDATOR = new InetAddressValidator();

        /// <summary>
        /// Built while the static VALIDATOR is constructed, so IPV4_REGEX must stay declared above
        /// VALIDATOR or it would still be null here.
        /// </summary>
        private RegexValidator ipv4Validator = new RegexValidator(new String[] { IPV4_REGEX } , true);

        /**
         * Returns the singleton instance of this validator.
         * @return InetAddressValidator>The singleton Instance
         */
        public static InetAddressValidator getInstance()
        {
            return VALIDATOR;
        }

        /**
         * Validates an IP Address. Validates both ipv4 and ipv6 formats.
         * @param inetAddress The IP address to validate.
         * @return True if the argument contains a valid IP address.
         */
        public bool isValid(String inetAddress)
        {
            // Accepts either form. The IPv6 check also accepts a trailing embedded IPv4.
            return (isValidInet4Address(inetAddress) || isValidInet6Address(inetAddress));
        }

        public bool isValidInet4Address(String inet4Address)
        {
            // verify that address conforms to generic IPv4 format
            String[] groups = ipv4Validator.match(inet4Address);

            if (groups == null)
            {
                return false;
            }

            // verify that address subgroups are legal
            foreach (String ipSegment in groups)
            {
                // match returns the four octets followed by one empty entry, so reaching that
                // empty entry ends the loop after the octets.
                if (ipSegment.Equals(groups[groups.Length-1]))
                {
                    break;
                }

                if (ipSegment == null || ipSegment.Length == 0)
                {
                    return false;
                }

                int iIpSegment = 0;

                try
                {
                    // \d also matches other Unicode decimal digits, which int.Parse rejects with
                    // FormatException.
                    iIpSegment = int.Parse(ipSegment);
                }
                catch (FormatException)
                {
                    return false;
                }

                if (iIpSegment > IPV4_MAX_OCTET_VALUE)
                {
                    return false;
                }

                // "0" is allowed, but "01" or "007" is not.
                if (ipSegment.Length > 1 && ipSegment.StartsWith("0"))
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// At most one "::". A single leading or trailing colon is rejected. More than eight groups
        /// is rejected, and without "::" exactly eight are needed, with an embedded IPv4 counting
        /// as two.
        /// </summary>
        public bool isValidInet6Address(String inet6Address)
        {
            bool containsCompressedZeroes = inet6Address.Contains("::");
            // A second "::" would make the compressed run ambiguous.
            if (containsCompressedZeroes && (inet6Address.IndexOf("::") != inet6Address.LastIndexOf("::")))
            {
                return false;
            }
            if ((inet6Address.StartsWith(":") && !inet6Address.StartsWith("::"))
                || (inet6Address.EndsWith(":") && !inet6Address.EndsWith("::")))
            {
                return false;
            }
            String[] octets = inet6Address.Split(new char[] { ':' });
            if (containsCompressedZeroes)
            {
                System.Collections.Generic.List<String> octetList = new System.Collections.Generic.List<String>(octets);
                if (inet6Address.EndsWith("::"))
                {
                    octetList.RemoveAt(octetList.Count - 1);
                    if (inet6Address.StartsWith("::"))
                    {
                        octetList.RemoveAt(0);
                    }
                }
                else if (inet6Address.StartsWith("::") && octetList.Count > 0)
                {
                    // A leading "::" splits into two empty entries, and dropping one leaves a
                    // single marker for the run: "::1" splits to "", "", "1" and becomes "", "1".
                    octetList.RemoveAt(0);
                }
                octets = octetList.ToArray();
            }

            if (octets.Length > IPV6_MAX_HEX_GROUPS)
            {
                return false;
            }

            int validOctetCount = 0;
            int fakeOctetCount = 0;
            for (int index = 0; index < octets.Length; index++)
            {
                String octet = octets[index];
                // An empty entry marks the "::" position. A second consecutive empty entry is
                // rejected.
                if (octet.Length == 0)
                {
                    fakeOctetCount++;
                    if (fakeOctetCount > 1)
                        return false;
                }
                else
                {
                    fakeOctetCount = 0;

                    if (octet.Contains("."))
                    {
                        if (!inet6Address.EndsWith(octet))
                            return false;

                        if (index > octets.Length - 1 || index > 6)
                        {
                            // IPV4 occupies last two octets
                            return false;
                        }

                        if (!isValidInet4Address(octet))
                        {
                            return false;
                        }
                        validOctetCount += 2;
                        continue;
                    }

                    // More than four hex digits is rejected before parsing.
                    if (octet.Length > IPV6_MAX_HEX_DIGITS_PER_GROUP)
                    {
                        return false;
                    }
                    
                    int octetIntValue = 0;
                    try
                    {
                        // HexNumber allows hex digits and surrounding white space but no sign or
                        // "0x", so "g1" fails here.
                        octetIntValue = int.Parse(octet, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch (FormatException)
                    {
                        return false;
                    }

                    if (octetIntValue < 0 || octetIntValue > MAX_UNSIGNED_SHORT)
                    {
                        return false;
                    }
                }

                validOctetCount++;

            }
            // Empty markers are also counted. Only an address with "::" may fall short of eight.
            if (validOctetCount < IPV6_MAX_HEX_GROUPS && !containsCompressedZeroes)
            {
                return false;
            }

            return true;
        }
    }
}
