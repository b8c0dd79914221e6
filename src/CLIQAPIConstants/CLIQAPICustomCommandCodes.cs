/*
 * Byte codes for three custom commands, numbered 0x01 to 0x03, two of them bracketing a firmware
 * update.
 */
namespace CLIQAPIConstants
{
    public class CLIQAPICustomCommandCodes
    {

        public const byte KCustomCommand_DelayBetweenDownloaderAndFirmwareDownloading = 0x01;
        public const byte KCustomCommand_StartFirmwareUpdate = 0x02;
        public const byte KCustomCommand_EndFirmwareUpdate = 0x03;
    }
}
