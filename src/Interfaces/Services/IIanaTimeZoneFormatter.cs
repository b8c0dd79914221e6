namespace Interfaces.Services
{
    /// <summary>
    /// A formatter to convert an IANA timezone format into another (it adds or deletes trailing "Z").
    /// </summary>
    public interface IIanaTimeZoneFormatter
    {
        /// <summary>
        /// Formats a TZD from an IANA Timezone name format into another (@see Format(string)).
        /// </summary>
        /// <param name="timeZone">Timezone name in IANA format to convert into another format.@see Format(string)</param>
        /// <returns>A new timezone name with the new format.</returns>
        string Format(TimeZones.TimeZoneName timeZone);

        /// <summary>
        /// Formats an IANA Timezone name format into another.If the input starts with 'Etc',
        /// it should remove the trailing "Z" and replace "+" by "-" and "-" by "+" (Because GMT and POSIX-style TZ specifications have opposite sign; See https://en.wikipedia.org/wiki/Tz_database#Area ).
        /// This method is not idempotent because it always toggle the sign when doing Ccalls prefixed by "Etc/GMT".
        /// </summary>
        /// <param name="timeZone">Timezone name in IANA format to convert into another format.</param>
        /// <returns>A new timezone name with the new format.</returns>
        TimeZones.TimeZoneName Format(string timeZone);
    }
}
