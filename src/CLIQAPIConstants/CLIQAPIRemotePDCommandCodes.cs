namespace CLIQAPIConstants
{
    // NOTE: FFC bootloader 2.0.0.15 or higher is needed for RemotePDs to be controlled with custom commands with any previos FFC version you can only program L, G or Q family readers.
    public class CLIQAPIRemotePDCommandCodes
    {
        /// <summary>
        /// Request version. Master key: Custom. R/W: Read. Command code: 01. 
        /// </summary>
        public const byte KRemotePDCommand_RequestRemotePDVersion = 0x01;
        /// <summary>
        /// Request remote PD identity. Master key: 05 (or custom). R/W: Read. Command code: 02. 
        /// </summary>
        public const byte KRemotePDCommand_RequestRemotePDIdentity = 0x02;
        /// <summary>
        /// Request data reset. Master key: 01. R/W: Write. Command code: 03. 
        /// </summary>
        public const byte KRemotePDCommand_RequestWipe = 0x03;
        /// <summary>
        /// Request download firmware. Master key: 01. R/W: Write. Command code: 04. 
        /// </summary>
        public const byte KRemotePDCommand_RequestDownloadFirmware = 0x04;
        /// <summary>
        /// Start updating firmware. Master key: 01. R/W: Write. Command code: 05. 
        /// </summary>
        public const byte KRemotePDCommand_StartUpdatingFirmware = 0x05;
        /// <summary>
        /// End updating firmware. Master key: 05. R/W: Read. Command code: 06. 
        /// </summary>
        public const byte KRemotePDCommand_EndUpdatingFirmware = 0x06;
        /// <summary>
        /// Request download bootloader. Master key: 01. R/W: Write. Command code: 07. 
        /// </summary>
        public const byte KRemotePDCommand_RequestDownloadBootloader = 0x07;
        /// <summary>
        /// Start updating bootloader. Master key: 01. R/W: Write. Command code: 08. 
        /// </summary>
        public const byte KRemotePDCommand_StartUpdatingBootloader = 0x08;
        /// <summary>
        /// End updating bootloader. Master key: 05 (or custom). R/W: Read. Command code: 09. 
        /// </summary>
        public const byte KRemotePDCommand_EndUpdatingBootloader = 0x09;
        /// <summary>
        /// Program Remote PD with config file. Master key: 01. R/W: Write. Command code: 0A. 
        /// </summary>
        public const byte KRemotePDCommand_ProgramRemotePDWithConfigFile = 0x0A;
        /// <summary>
        /// Request readers mac address. Master key: 05 (or custom). R/W: Read. Command code: 0B. 
        /// </summary>
        public const byte KRemotePDCommand_RequestMACAddress = 0x0B;
        /// <summary>
        /// Request readers serial number. Master key: 05 (or custom). R/W: Read. Command code: 0C. 
        /// </summary>
        public const byte KRemotePDCommand_RequestSerialNumber = 0x0C;
        /// <summary>
        /// Request remote PD bootloader vesion. Master key: Custom. R/W: Read. Command code: 0D. 
        /// </summary>
        public const byte KRemotePDCommand_RequestRemotePDBootloaderVersion = 0x0D;
        /// <summary>
        /// Prepare remote PD with config file. Master key: 01. R/W: Write. Command code: 0E. 
        /// A command to prepare a Remote PD to be ready for programming, e.g. factory use. 
        /// In this case, the remote PD will use 000000000000000 as its master key, 
        /// instead of 01 which is used by KRemotePDCommand_ProgramRemotePDWithConfigFile. 
        /// No other differences.
        /// </summary>
        public const byte KRemotePDCommand_PrepareRemotePDWithConfigFile = 0x0E;
        /// <summary>
        /// Request download encrypted firmware. Master key: 01. R/W: Write. Command code: 0F. 
        /// </summary>
        public const byte KRemotePDCommand_RequestDownloadEncryptedFirmware = 0x0F;
        /// <summary>
        /// Request download encrypted bootloader. Master key: 01. R/W: Write. Command code: 10
        /// </summary>
        public const byte KRemotePDCommand_RequestDownloadEncryptedBootloader = 0x10;
        /// <summary>
        /// Program Remote PD with encrypted config file. Master key: 01. R/W: Write. Command code: 11. 
        /// </summary>
        public const byte KRemotePDCommand_ProgramRemotePDWithEncryptedConfigFile = 0x11;
    }
}
