/*
 * Translates the downloaded-firmware status byte used in CLIQ programming into
 * CLIQProgrammingFirmwareDownloadedStatus and back. Decoding is a whitelist of five statuses: a
 * byte equal to one of them returns that member, and anything else throws with the offending byte.
 */
using CustomExceptions.Entities.CLIQ;
using Types.Entities.CLIQ;

namespace TransceiverUtils.Converters.CLIQ
{
    public static class CLIQProgrammingFirmwareConverter
    {
        public static CLIQProgrammingFirmwareDownloadedStatus ByteToDownloadedStatus(byte downloadedStatus)
        {
            // Each case casts the member to byte, so the accepted values follow the enum's
            // numbering. An enum member without a case here makes its byte throw on decode.
            switch (downloadedStatus)
            {
                case (byte)CLIQProgrammingFirmwareDownloadedStatus.CLIQAirConnectFirmware: return CLIQProgrammingFirmwareDownloadedStatus.CLIQAirConnectFirmware;
                case (byte)CLIQProgrammingFirmwareDownloadedStatus.JCUnmanagedFirmware: return CLIQProgrammingFirmwareDownloadedStatus.JCUnmanagedFirmware;
                case (byte)CLIQProgrammingFirmwareDownloadedStatus.ManagedCLIQAirConnectFirmware: return CLIQProgrammingFirmwareDownloadedStatus.ManagedCLIQAirConnectFirmware;
                case (byte)CLIQProgrammingFirmwareDownloadedStatus.ManagedJCFirmware: return CLIQProgrammingFirmwareDownloadedStatus.ManagedJCFirmware;
                case (byte)CLIQProgrammingFirmwareDownloadedStatus.UnmanagedJCFirmware: return CLIQProgrammingFirmwareDownloadedStatus.UnmanagedJCFirmware;
                default: throw new CLIQProgrammingFirmwareDownloadedStatusNotValidException(downloadedStatus);
            }
        }

        /// <summary>
        /// No validation: the enum value is cast straight to byte.
        /// </summary>
        public static byte DownloadedStatusToByte(CLIQProgrammingFirmwareDownloadedStatus downloadedStatus)
        {
            return (byte)downloadedStatus;
        }
    }
}
