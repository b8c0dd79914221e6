/*
 * Describes the programming of a replacement key: the AAKey's identity and its PIN and PUK, wafer
 * and hardware data, the firmware found on the board, the current master and replacement UIDs and
 * IDs, and the token key's company, FCode, group and UID.
 */
using System;
using OnlineSOs.Entities.SubEntities.CLIQ;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.General;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureProgramReplacementKey
    {
        /// <summary>
        /// Every member is set here, so no reference member is null: the strings start empty and
        /// WaferData, AAOptions and COptions are created new.
        /// </summary>
        public MulticommandResultSecureProgramReplacementKey()
        {
            IDAAKey = 0;
            AAKeyAACompanyCode = AACompanyCodeSO.Generic;
            AAKeyGroup = 0;
            AAKeyUID = 0;
            WaferData = new CLIQWaferInformationSO();
            FirmwareDownloaded = false;
            AAKeyMarking = "";
            PIN = "";
            PUK = "";

            IDElectronicProduct = 0;
            SerialNo = 0;

            // Both option arrays start as eight zero bytes, not as empty arrays, so code that
            // reads or writes their eight bytes works on a new instance.
            AAOptions = new byte[8];
            COptions = new byte[8];
            HwCompVersion = 0;
            // A DateTime cannot be null, so the board date stamp starts at DateTime.MinValue, the
            // earliest value the type can hold.
            HwBoardDateStamp = DateTime.MinValue;
            FirmwareDownloadedStatus = CLIQProgrammingFirmwareDownloadedStatusSO.None;

            // These six members describe the firmware already on the board; they start at Generic,
            // None and zero.
            FirmwareBoardAACode = AACompanyCodeSO.Generic;
            FirmwareBoardFCode = CLIQFCodeSO.None;
            FirmwareBoardFlavorCode = 0;
            FirmwareBoardMajorVersion = 0;
            FirmwareBoardMinorVersion = 0;
            FirmwareBoardStamp = 0;

            // These eight members, for the current master and replacement and the token key,
            // appear only in this class and not in the paper keys variant.
            CurrentMasterUID = 0;
            CurrentReplacementUID = 0;
            CurrentMasterID = 0;
            CurrentReplacementID = 0;
            TokenKeyAACompany = AACompanyCodeSO.Generic;
            TokenKeyFCode = CLIQFCodeSO.None;
            TokenKeyGroup = 0;
            TokenKeyUID = 0;
        }

        public int IDAAKey { get; set; }
        public string AAKeyMarking { get; set; }
        public AACompanyCodeSO AAKeyAACompanyCode { get; set; }
        public int AAKeyGroup { get; set; }
        public int AAKeyUID { get; set; }
        public CLIQWaferInformationSO WaferData { get; set; }
        public bool FirmwareDownloaded { get; set; }
        public string PIN { get; set; }
        public string PUK { get; set; }

        public int IDElectronicProduct { get; set; }
        public int SerialNo { get; set; }
        public byte[] AAOptions { get; set; }
        public byte[] COptions { get; set; }
        public int HwCompVersion { get; set; }
        public DateTime HwBoardDateStamp { get; set; }
        public CLIQProgrammingFirmwareDownloadedStatusSO FirmwareDownloadedStatus { get; set; }

        public AACompanyCodeSO FirmwareBoardAACode { get; set; }
        public CLIQFCodeSO FirmwareBoardFCode { get; set; }
        public int FirmwareBoardFlavorCode { get; set; }
        public int FirmwareBoardMajorVersion { get; set; }
        public int FirmwareBoardMinorVersion { get; set; }
        public int FirmwareBoardStamp { get; set; }

        public int CurrentMasterUID { get; set; }
        public int CurrentReplacementUID { get; set; }
        public int CurrentMasterID { get; set; }
        public int CurrentReplacementID { get; set; }
        public AACompanyCodeSO TokenKeyAACompany { get; set; }
        public CLIQFCodeSO TokenKeyFCode { get; set; }
        public int TokenKeyGroup { get; set; }
        public int TokenKeyUID { get; set; }
    }
}
