/*
 * Builds a string of flag letters from a bit field, reading each enum member as a bit index and
 * looking up text for its set or unset state in FlagsFormatterData.
 */
using Optional;
using Optional.Unsafe;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class FlagsFormatter<T> where T : struct
    {
        private readonly FlagsFormatterData<T> _formatterData;

        public FlagsFormatter(FlagsFormatterData<T> formatterData)
        {
            // The struct constraint cannot require an enum, so this runtime check turns away other
            // types.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException(nameof(formatterData));
            }

            _formatterData = formatterData;
        }

        private Option<string> UnsetFlagToString(T code)
        {
            if (!_formatterData.UnsetFlagStrings.TryGetValue(code, out var stringRep))
            {
                return Option.None<string>();
            }

            return Option.Some(stringRep);
        }

        private Option<string> SetFlagToString(T code)
        {
            if (!_formatterData.SetFlagStrings.TryGetValue(code, out var stringRep))
            {
                return Option.None<string>();
            }

            return Option.Some(stringRep);
        }

        /// <summary>
        /// Shifting right by the bit index and masking the lowest bit reads that bit. For
        /// example, value 0b1010 with code 1 gives 1, so the flag is set.
        /// </summary>
        private static bool IsSet(short value, T code)
        {
            // Unboxing to int works only for enums whose underlying type is int.
            return ((value >> (int)(object)code) & 1) == 1;
        }

        public string Format(short value, string separator = "")
        {
            // Flags follow FlagFormatOrder; a flag with no text for its current state is dropped,
            // and the rest are joined with the separator, empty by default.
            return string.Join(separator, _formatterData.FlagFormatOrder
                .Select(c => IsSet(value, c) ? SetFlagToString(c) : UnsetFlagToString(c))
                .Where(v => v.HasValue)
                .Select(v => v.ValueOrFailure()));
        }
    }
}
