using System.Linq;

namespace CLIQAPIConstants
{
    /// <summary>
    /// NOTE: DON'T CHANGE THIS TABLE UNLESS COMMAND CODES ARE BEING CHANGED ON THE FIRMWARE BEING USE
    /// </summary>
    public class CLIQAPIFirmwareCommandCodes
    {
        /// <summary>
        /// 1(0x01) Present. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ReqPres = 1;

        /// <summary>
        /// 4(0x04) Firmware version and firmware main header. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ReqVer = 4;

        /// <summary>
        /// 5(0x05) Hardware diagnosis. R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_ReqDiag = 5;

        /// <summary>
        /// 6(0x06) Read system options. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_RdPDOpt = 6;

        /// <summary>
        /// 7(0x07) WrPDOpt. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_WrPDOpt = 7;

        /// <summary>
        /// 8(0x08) Request random number. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ReqRN = 8;

        /// <summary>
        /// 9(0x09) Request random number. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ReqRN2 = 9;

        /// <summary>
        /// 10(0x0A) Authenticate. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_Auth = 10;

        /// <summary>
        /// 11(0x0B) Authenticate. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_Auth2 = 11;

        /// <summary>
        /// 13(0x0D) Read hardware security data (FLASH). R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdHwData = 13;

        /// <summary>
        /// 14(0x0E) Read firmware security data (RAM). R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdFwData = 14;

        /// <summary>
        /// 15(0x0F) Gets a 16-bytes CKS from memory too validate image integrity, (read image from flash, calculate memory CKS). R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_CheckVerImg = 15;

        /// <summary>
        /// 18(0x12) Program the system key in the MK. Hardcoded, uses 05 for the header and 03 for the key data. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ProgSK = 18;

        /// <summary>
        /// 19(0x13) Update the SEC-marking. R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_WrMarking = 19;

        /// <summary>
        /// 21(0x15) Request downloader (RES message). R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_DldRqv = 21;

        /// <summary>
        /// 22(0x16) Download firmware page to bank1 in flash. R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_DldPg = 22;

        /// <summary>
        /// 23(0x17) Verify/check firmware integrity by reading program written in the flash (pages downloaded)
        /// and calculating CKS and comparing with CKS accumulated during downloading. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_DldVfy = 23;

        /// <summary>
        /// 24(0x18) Enter application mode (verify using config normal mode images CKS with MD5). R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ProgAAMode = 24;

        /// <summary>
        /// 25(0x19) WrAAOpt. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_WrAAOpt = 25;

        /// <summary>
        /// 27(0x1B) WrFCode. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_WrFCode = 27;

        /// <summary>
        /// 29(0x1D) Write hardware data. R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_WrHwData = 29;

        /// <summary>
        /// 30(0x1E) Write firmware data. R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_WrFwData = 30;

        /// <summary>
        /// 31(0x1F) Switch bank. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_DldOffs = 31;

        /// <summary>
        /// 32(0x20) Enter normal/download mode (verify using config download mode image CKS with MD5). R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ProgDCMode = 32;

        /// <summary>
        /// 33(0x21) Programs the ID, 3 bytes. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ProgID = 33;

        /// <summary>
        /// 34(0x22) Add to LOAK. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ProgLOAK = 34;

        /// <summary>
        /// 35(0x23) Add device key to LOUK. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ProgLOUK = 35;

        /// <summary>
        /// 38(0x26) Checks if the row is full, it will delete the oldest one and then write a new Rkey system key. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ProgKrm = 38;

        /// <summary>
        /// 41(0x29) ProgKRW. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ProgKFw = 41;

        /// <summary>
        /// 42(0x2A) ProgKAES. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_ProgKAES = 42;

        /// <summary>
        /// 43(0x2B) RdMarking. R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdMarking = 43;

        /// <summary>
        /// 50(0x32) Read RTC day and time. R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdTime = 50;

        /// <summary>
        /// 51(0x33) Set RTC day and time (5Byte new format). R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_WrTime = 51;

        /// <summary>
        /// 52(0x34) Read DST parameters. R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdDST = 52;

        /// <summary>
        /// 53(0x35) Set DST parameters (5Byte new format). R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_WrDSTTime = 53;

        /// <summary>
        /// 58(0x3A) Write protocol options. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_WrCOptions = 58;

        /// <summary>
        /// 60(0x3C) Set LOGENTRADD, LOGGRANTADD and LOGDENYADD. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_WrListSizes = 60;

        /// <summary>
        /// 64(0x40) Read expiration time. R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdExpTime = 64;

        /// <summary>
        /// 65(0x41) Set expiration time. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_WrExpirationTime = 65;

        /// <summary>
        /// 66(0x42) SetSched. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_SetSched = 66;

        /// <summary>
        /// 75(0x4B) RdSched. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_RdSched = 75;

        /// <summary>
        /// 82(0x52) LOGENTRYADD -> AddL. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_AddL = 82;

        /// <summary>
        /// 96(0x60) Programs PIN with data received from PC/reader. R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_AuthPIN = 96;

        /// <summary>
        /// 97(0x61) AuthPUK. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_AuthPUK = 97;

        /// <summary>
        /// 98(0x62) SetPIN. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_SetPIN = 98;

        /// <summary>
        /// 99(0x63) RdKsys. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_RdKsys = 99;

        /// <summary>
        /// 192(0xC0) Wipe ID. R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_WipeID = 0xC0;


        /// <summary>
        /// 59(0x3B) RdListSize. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_RdListSize = 0x3B;


        /// <summary>
        /// 57(0x39) ReadProtocolOptions. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_RdOpt = 0x39;


        /// <summary>
        /// 40(0x28) LogReadInit. R/W: Write
        /// </summary>
        public const byte KFirmwareCommand_RdLoGr = 0x28;


        /// <summary>
        /// 84(0x54) ReadLogAccessList. R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdLOAL = 0x54;


        /// <summary>
        /// 132(0x84) Read known. R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdLOAK = 0x84;


        /// <summary>
        /// 135(0x87) Read LOUK_2_0. R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdLOUK = 0x87;


        /// <summary>
        /// 62(0x3E) RdSysLog. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_RdSysLog = 0x3E;


        /// <summary>
        /// 55(0x37) Config read not granted log. R/W: Read
        /// </summary>
        public const byte KFirmwareCommand_RdNAudit = 0x37;


        /// <summary>
        /// 56(0x38) ReadAccessLog. R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_RdFAudit = 0x38;


        /// <summary>
        /// 67(0x43) RdTask.  R/W: Read and Write
        /// </summary>
        public const byte KFirmwareCommand_RdTask = 0x43;
    }
}
