namespace Interfaces.Services
{
    /// <summary>
    /// Interfaz con los métodos que controlan el lector de tarjetas magnéticas.
    /// </summary>
    public interface IMagneticCardService
    {
        /// <summary>
        /// Open serial port where Magnetic Card Reader are attached to.
        /// </summary>
        /// <param name="comPort">Port number</param>
        /// <param name="baudRate">Speed COM.</param>
        void OpenMagneticCardReaderPort ( int comPort , int baudRate );

        /// <summary>
        /// Close the serial port used for the Magnetic Card Reader.
        /// </summary>
        void CloseMagneticCardReaderPort ( );

        /// <summary>
        /// Read track 1 of Magnetic Card.
        /// </summary>
        void ReadTrack1 ( );

        /// <summary>
        /// Reset and Retry act on the reader whose port was opened with OpenMagneticCardReaderPort.
        /// </summary>
        void Reset ( );

        void Retry ( );
    }
}
