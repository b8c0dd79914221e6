using Types.MagneticCard;

namespace Interfaces.MagneticCards
{
    /// <summary>
    /// Interface for a MagneticCardDataAnalyzer.
    /// </summary>
    public interface IMagneticCardDataAnalyzer
    {
        /// <summary>
        /// Gets or sets the type of the operation to analyze.
        /// </summary>
        MagneticCardDataAnalyzerOperation OperationType { get; set; }

        /// <summary>
        /// Resets this instance to the default state.
        /// </summary>
        void Reset();

        /// <summary>
        /// Analyzes the specified data.
        /// </summary>
        /// <param name="numBytes">The num bytes.</param>
        /// <param name="data">The data.</param>
        void AnalyzeData(int numBytes, byte[] data);
    }
}
