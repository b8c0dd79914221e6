/*
 * Defines the entity-field converter contract, plus converters for time and day-of-week values and
 * shared date/time format strings. CliqTimeEntityConverter accepts a CliqBinaryTimeDto or a ushort
 * and formats it through CliqDateTimeConverter as HH:mm:ss; for a DTO it first adds the DTO's
 * seconds. CliqTimeWithFlagsEntityConverter delegates to an ICliqTimeEntityConverter. Its Create
 * method wires in an OmitTimeFlagsConverter that masks the word to its low eleven bits before
 * passing it to a plain CliqTimeEntityConverter. CliqDayOfWeekEntityFieldConverter keeps the raw
 * number as the value and adds the day name, or "Unknown", as the comment.
 */
using Optional;
using static Optional.OptionExtensions;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    /// <summary>
    /// A converter that has all data about an Entity Field and converts it into a <see cref="ValueEntityWithOptionalComment"/>.
    /// </summary>
    public interface IEntityFieldConverter
    {
        /// <summary>
        /// Converts the specified entity.
        /// </summary>
        /// <param name="entity">The entity we wish to convert.</param>
        /// <returns>A <see cref="ValueEntityWithOptionalComment"/> value entity with an optional comment entity.</returns>
        ValueEntityWithOptionalComment Convert<T>(T entity);
    }

    public static class EntityConverterExtensions
    {
        /// <summary>
        /// Drops the comment and returns only the converted value text.
        /// </summary>
        public static string ConvertToString<T>(this IEntityFieldConverter converter, T value)
        {
            return converter.Convert(value).Value;
        }
    }


    public class CliqTimeEntityConverter : IEntityFieldConverter, ICliqTimeEntityConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            // The DTO is checked before ushort; any other type, including null, falls through to
            // the ArgumentException.
            if (entity is CliqBinaryTimeDto cliqBinaryTimeDto)
            {
                return ConvertCliqBinaryTime(cliqBinaryTimeDto);
            }
            if (entity is ushort cliqBinaryTime)
            {
                return ConvertCliqBinaryTime((ushort)System.Convert.ChangeType(entity, typeof(ushort)));
            }
            throw new System.ArgumentException($"Entity {entity} is not a {nameof(CliqBinaryTimeDto)} or ushort.");
        }

        public string ConvertCliqBinaryTime(CliqBinaryTimeDto binaryTimeDto)
        {
            var time = CliqDateTimeConverter.ConvertCliqTimeToTime(binaryTimeDto.TimeWithFlags);
            // Seconds are added after the time word is turned into a time, so a word decoding to
            // 10:15:00 with Seconds 30 yields "10:15:30".
            return time.AddSeconds(binaryTimeDto.Seconds)
                       .ToString(DateTimeFormatSpecifiers.TimeSpecifier);
        }

        public string ConvertCliqBinaryTime(ushort binaryTime)
        {
            var time = CliqDateTimeConverter.ConvertCliqTimeToTime(binaryTime);
            return time.ToString(DateTimeFormatSpecifiers.TimeSpecifier);
        }
    }

    public class CliqTimeWithFlagsEntityConverter : IEntityFieldConverter
    {
        /// <summary>
        /// The injected converter does all the formatting; this class only dispatches on the
        /// entity's type.
        /// </summary>
        public CliqTimeWithFlagsEntityConverter(ICliqTimeEntityConverter omitTimeFlagsConverter)
        {
            _omitTimeFlagsConverter = omitTimeFlagsConverter;
        }

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            if (entity is CliqBinaryTimeDto cliqBinaryTimeDto)
            {
                return _omitTimeFlagsConverter.ConvertCliqBinaryTime(cliqBinaryTimeDto);
            }
            if (entity is ushort cliqBinaryTime)
            {
                return _omitTimeFlagsConverter.ConvertCliqBinaryTime((ushort)System.Convert.ChangeType(entity, typeof(ushort)));
            }
            throw new System.ArgumentException($"Entity {entity} is not a {nameof(CliqBinaryTimeDto)} or ushort.");
        }


        /// <summary>
        /// Builds the chain with flag masking first, then plain time formatting.
        /// </summary>
        public static CliqTimeWithFlagsEntityConverter Create()
        {
            return new CliqTimeWithFlagsEntityConverter(new OmitTimeFlagsConverter(new CliqTimeEntityConverter()));
        }

        private readonly ICliqTimeEntityConverter _omitTimeFlagsConverter;
    }

    public class OmitTimeFlagsConverter : ICliqTimeEntityConverter
    {
        /// <summary>
        /// Keeps the low 11 bits, so 0x8412 masks to 0x0412 and the high five bits are cleared.
        /// </summary>
        private const int StatusTimeNotSetQuartzFailureMask = 0b0000_0111_1111_1111;
        private readonly ICliqTimeEntityConverter _innerConverter;

        public OmitTimeFlagsConverter(ICliqTimeEntityConverter innerConverter)
        {
            _innerConverter = innerConverter;
        }

        public string ConvertCliqBinaryTime(CliqBinaryTimeDto binaryTimeDto)
        {
            // Only TimeWithFlags is masked; Seconds passes unchanged into the new DTO.
            return _innerConverter.ConvertCliqBinaryTime(new CliqBinaryTimeDto((ushort) (binaryTimeDto.TimeWithFlags & StatusTimeNotSetQuartzFailureMask), binaryTimeDto.Seconds));
        }

        public string ConvertCliqBinaryTime(ushort binaryTime)
        {
            return _innerConverter.ConvertCliqBinaryTime((ushort) (binaryTime & StatusTimeNotSetQuartzFailureMask));
        }
    }

    public class CliqDayOfWeekEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            // Any entity that is not a short, such as an int or ushort day value, makes GetValue
            // throw.
            var cliqDayOfWeek = EntityValueConverter.GetValue<T, short>(entity);

            return ConvertCliqBinaryDate(cliqDayOfWeek);
        }

        private static ValueEntityWithOptionalComment ConvertCliqBinaryDate(short dayOfWeek)
        {
            var conversionSuccessful = CliqDateTimeConverter.TryConvertCliqDayOfWeekToDayOfWeek(dayOfWeek, out var dotNetDayOfWeek);
            // The name is computed before the success check but used only on success; on failure
            // the comment is the shared "Unknown" option.
            var dayOfWeekName = dotNetDayOfWeek.ToString().SomeNotNull();
            if (!conversionSuccessful)
            {
                return new ValueEntityWithOptionalComment(dayOfWeek.ToString(), FailedConversionStatus);
            }
            return new ValueEntityWithOptionalComment(dayOfWeek.ToString(), dayOfWeekName);
        }

        private static readonly Option<string> FailedConversionStatus = "Unknown".SomeNotNull();
    }

    public class DateTimeFormatSpecifiers
    {
        public const string DateSpecifier = "yyyy'-'MM'-'dd";
        /// <summary>
        /// This is a static property rather than a const. It is built from the TimeSpecifier const,
        /// which works even though that const is declared below it. The result is "yyyy'-'MM'-'dd
        /// HH:mm:ss".
        /// </summary>
        public static string DateTimeSpecifier { get; } = DateSpecifier + " " + TimeSpecifier;
        public const string TimeSpecifier = "HH:mm:ss";
    }
}
