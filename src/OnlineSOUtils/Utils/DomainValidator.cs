namespace OnlineSOUtils.Utils
{
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// <p>Validates domain names: dot-separated labels of letters, digits and inner hyphens, at
    /// most 63 characters each and 253 in all, ending in a top-level domain made of letters (or an
    /// IDN "xn--" label).</p>
    ///
    /// <p>A local instance also accepts a single label such as "localhost". Two shared instances
    /// exist; getInstance picks one.</p>
    /// </summary>
    public class DomainValidator
    {
        private const int MAX_DOMAIN_LENGTH = 253;

        private static readonly Regex DOMAIN_LABEL = new Regex("^[A-Za-z0-9](?:[A-Za-z0-9-]{0,61}[A-Za-z0-9])?$");
        private static readonly Regex TOP_LABEL = new Regex("^(?:[A-Za-z]{2,63}|xn--[A-Za-z0-9-]{1,59})$");

        private static readonly DomainValidator DOMAIN_VALIDATOR = new DomainValidator(false);
        private static readonly DomainValidator DOMAIN_VALIDATOR_WITH_LOCAL = new DomainValidator(true);

        private readonly bool allowLocal;

        private DomainValidator(bool allowLocal)
        {
            this.allowLocal = allowLocal;
        }

        public static DomainValidator getInstance()
        {
            return DOMAIN_VALIDATOR;
        }

        public static DomainValidator getInstance(bool allowLocal)
        {
            return allowLocal ? DOMAIN_VALIDATOR_WITH_LOCAL : DOMAIN_VALIDATOR;
        }

        /// <summary>
        /// True when every label is valid and the last one is a top-level domain; a single label
        /// passes only on a local instance.
        /// </summary>
        public bool isValid(String domain)
        {
            if (string.IsNullOrEmpty(domain) || domain.Length > MAX_DOMAIN_LENGTH)
            {
                return false;
            }

            string[] labels = domain.Split('.');
            foreach (string label in labels)
            {
                if (!DOMAIN_LABEL.IsMatch(label))
                {
                    return false;
                }
            }

            if (labels.Length == 1)
            {
                return allowLocal;
            }

            return isValidTld(labels[labels.Length - 1]);
        }

        /// <summary>
        /// A leading dot is allowed, as in ".com".
        /// </summary>
        public bool isValidTld(String tld)
        {
            if (string.IsNullOrEmpty(tld))
            {
                return false;
            }

            string label = tld.StartsWith(".") ? tld.Substring(1) : tld;
            return TOP_LABEL.IsMatch(label) || (allowLocal && DOMAIN_LABEL.IsMatch(label));
        }
    }
}
