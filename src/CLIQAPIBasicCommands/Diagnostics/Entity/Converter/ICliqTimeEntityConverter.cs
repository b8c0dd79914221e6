namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    /// <summary>
    /// A converter that converts a Time to a human-readable string.
    /// </summary>
    public interface ICliqTimeEntityConverter
    {
        /// <summary>
        /// Converts a <see cref="CliqBinaryTimeDto"/> into a string. 
        /// </summary>
        /// <returns>Returns string in hh:mm:ss format.</returns>
        string ConvertCliqBinaryTime(CliqBinaryTimeDto binaryTimeDto);
        /// <summary>
        /// Converts an unsigned short representation of raw hours, minutes, and seconds, into a <see cref="System.String" />.
        /// </summary>
        /// <returns>Returns string in hh:mm:ss format.</returns>
        string ConvertCliqBinaryTime(ushort binaryTime);
    }
}
