namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    /// <summary>
    /// A converter that converts a Date to a human-readable string.
    /// </summary>
    public interface ICliqDateEntityConverter
    {
        /// <summary>
        /// Converts an unsigned short representation of raw year, month, and day, into a <see cref="System.String"/>.
        /// </summary>
        /// <returns>Returns string in day-monthName-year format.</returns>
        string ConvertCliqBinaryDate(ushort binaryDate);
    }
}
