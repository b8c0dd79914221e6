using IxteTor;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Validator
{
    /// <summary>
    /// A validator that validates a byte.
    /// </summary>
    public interface ICliqByteValidator
    {
        /// <summary>
        /// Validates the timeBitStatus.
        /// </summary>
        /// <param name="timeBitStatus">The time bit status.</param>
        /// <exception cref="CLIQAPIException">Invalid data from element.</exception>
        void Validate(byte timeBitStatus);
    }
}
