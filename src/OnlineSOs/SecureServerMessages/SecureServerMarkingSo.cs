/*
 * Wraps an optional marking string. From stores the given Option as it is, and Default leaves it
 * None.
 */
using System.Runtime.Serialization;
using Optional;
using Optional.Unsafe;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class SecureServerMarkingSo
    {
        [DataMember]
        private Option<string> _marking;

        /// <summary>
        /// Returns the held string, or string.Empty when the option is None, so
        /// Default().ValueOrDefault() gives an empty string. A marking built with From(Some(null))
        /// returns null here.
        /// </summary>
        public string ValueOrDefault()
        {
            return _marking.ValueOr(string.Empty);
        }

        public static SecureServerMarkingSo From(Option<string> marking)
        {
            return new SecureServerMarkingSo { _marking = marking };
        }
        public static SecureServerMarkingSo Default()
        {
            return new SecureServerMarkingSo();
        }
    }
}
