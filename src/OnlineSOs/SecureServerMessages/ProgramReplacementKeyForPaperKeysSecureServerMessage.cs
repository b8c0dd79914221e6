/*
 * Request describing one replacement key. It holds the key's id, company, group, UID and marking,
 * and the electronic product, downloader and firmware ids, file names and firmware version. It
 * also holds a KeyHardTry byte, two indication delays, two option byte arrays, list sizes, a UTC
 * offset in seconds and the UIDs of keys to delete. It extends the session-info base message and
 * has only this full constructor.
 */
using OnlineSOs.Enumerations.General;
using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;
using System;
using System.Runtime.Serialization;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class ProgramReplacementKeyForPaperKeysSecureServerMessage : SecureServerMessageWithSessionInfo
    {
        /// <summary>
        /// Every argument is stored as given, with no checks. The four arrays are kept by
        /// reference, so a caller that changes them after construction also changes the message.
        /// </summary>
        public ProgramReplacementKeyForPaperKeysSecureServerMessage(Int32 aaKeyID, AACompanyCodeSO aaKeyAACompany,
            Int32 aaKeyGroup, Int32 aaKeyUID, String aaKeyMarking, Int32 idElectronicProduct, Int32 idDownloader,
            String downloaderFilename, Int32 idFirmware, String firmwareFilename, ElectronicProductVersionSO firmwareVersion, Byte keyHardTry,
            UInt16 indicationDelayGoodConditions, UInt16 indicationDelayBadConditions, Byte[] aaOptions,
            Byte[] cOptions, Int32[] listSizes, Double secondsUTCOffset, Int32[] keysToDeleteUids)
        {
            AAKeyID = aaKeyID;
            AAKeyAACompany = aaKeyAACompany;
            AAKeyGroup = aaKeyGroup;
            AAKeyUID = aaKeyUID;
            AAKeyMarking = aaKeyMarking;
            IDElectronicProduct = idElectronicProduct;
            IDDownloader = idDownloader;
            DownloaderFilename = downloaderFilename;
            IDFirmware = idFirmware;
            FirmwareFilename = firmwareFilename;
            FirmwareVersion = firmwareVersion;
            KeyHardTry = keyHardTry;
            IndicationDelayGoodConditions = indicationDelayGoodConditions;
            IndicationDelayBadConditions = indicationDelayBadConditions;
            AAOptions = aaOptions;
            COptions = cOptions;
            ListSizes = listSizes;
            SecondsUTCOffset = secondsUTCOffset;
            KeysToDeleteUids = keysToDeleteUids;
        }

        [DataMember] public Int32 AAKeyID { get; set; }
        [DataMember] public AACompanyCodeSO AAKeyAACompany { get; set; }
        [DataMember] public Int32 AAKeyGroup { get; set; }
        [DataMember] public Int32 AAKeyUID { get; set; }
        [DataMember] public String AAKeyMarking { get; set; }
        [DataMember] public Int32 IDElectronicProduct { get; set; }
        [DataMember] public Int32 IDDownloader { get; set; }
        [DataMember] public String DownloaderFilename { get; set; }
        [DataMember] public Int32 IDFirmware { get; set; }
        [DataMember] public String FirmwareFilename { get; set; }
        [DataMember] public ElectronicProductVersionSO FirmwareVersion { get; set; }
        /// <summary>
        /// A single byte, so it can only hold 0 to 255.
        /// </summary>
        [DataMember] public Byte KeyHardTry { get; set; }
        /// <summary>
        /// Both delays are UInt16, so each ranges from 0 to 65535 and a negative value cannot be
        /// stored.
        /// </summary>
        [DataMember] public UInt16 IndicationDelayGoodConditions { get; set; }
        [DataMember] public UInt16 IndicationDelayBadConditions { get; set; }
        [DataMember] public Byte[] AAOptions { get; set; }
        [DataMember] public Byte[] COptions { get; set; }
        [DataMember] public Int32[] ListSizes { get; set; }
        /// <summary>
        /// Stored as a Double, so an offset such as -3600.0 or 19800.0 passes through without
        /// rounding to whole units.
        /// </summary>
        [DataMember] public Double SecondsUTCOffset { get; set; }
        /// <summary>
        /// Like ListSizes, this is an Int32 array of any length. Nothing here stops it from being
        /// empty or null.
        /// </summary>
        [DataMember] public Int32[] KeysToDeleteUids { get; set; }
    }
}
