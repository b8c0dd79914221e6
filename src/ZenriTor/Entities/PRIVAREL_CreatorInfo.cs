/*
 * Decodes a creator-info byte buffer into typed fields, reading strictly in sequence with a
 * running offset. The buffer holds two single bytes (model and sub model), five Int32 values (four
 * version parts and the flags), a length-prefixed software name, a length-prefixed IUID, an Int32
 * user ID and a length-prefixed user name. ClearCreatorInfo resets the fields, and FillCreatorInfo
 * calls it before decoding. FillCreatorInfo reports failure as false and never throws.
 */
using ZenriTor.Conversions;
using ZenriTor.Types;
using ZenriTor.Utils;
using System;

namespace ZenriTor.Entities
{
    /// <summary>
    /// Represents the Creator Info section. Contains the info of the 
    /// software used to create the PRIVAREL file.
    /// </summary>
    public class PRIVAREL_CreatorInfo
    {
        /// <summary>
        /// The version holder is created here because ClearCreatorInfo and FillCreatorInfo write
        /// its fields directly, with no null check.
        /// </summary>
        public PRIVAREL_CreatorInfo()
        {
            BackupServiceVersion = new PRIVAREL_BackupServiceVersion();
        }

        /// <summary>
        /// Software model
        /// </summary>
        public PRIVAREL_SoftwareModel SoftwareModel { get; set; }
        /// <summary>
        /// Software sub model
        /// </summary>
        public PRIVAREL_SoftwareSubModel SoftwareSubModel { get; set; }
        /// <summary>
        /// Backup service version
        /// </summary>
        public PRIVAREL_BackupServiceVersion BackupServiceVersion { get; set; }
        /// <summary>
        /// Software flags
        /// </summary>
        public int SoftwareFlags { get; set; }
        /// <summary>
        /// Software name
        /// </summary>
        public Byte[] SoftwareName { get; set; }
        /// <summary>
        /// IUID
        /// </summary>
        public Byte[] IUID { get; set; }
        /// <summary>
        /// User ID
        /// </summary>
        public int UserID { get; set; }
        /// <summary>
        /// User name
        /// </summary>
        public Byte[] UserName { get; set; }

        /// <summary>
        /// Clear the Creator Info information
        /// </summary>
        public void ClearCreatorInfo()
        {
            SoftwareModel = PRIVAREL_SoftwareModel.ssmNone;
            SoftwareSubModel = PRIVAREL_SoftwareSubModel.sssmNone;
            BackupServiceVersion.Version1 = 0;
            BackupServiceVersion.Version2 = 0;
            BackupServiceVersion.Version3 = 0;
            BackupServiceVersion.Build = 0;
            // Empty arrays rather than null, so callers can read Length after a clear.
            SoftwareName = new Byte[0];
            IUID = new Byte[0];
            UserID = 0;
            UserName = new Byte[0];
        }

        /// <summary>
        /// Assigns the creator information data
        /// </summary>
        /// <param name="creatorInfo">Binary information</param>
        /// <returns>True if filled information, false elsewhere</returns>
        public Boolean FillCreatorInfo(Byte[] creatorInfo)
        {
            try
            {
                int pos = 0;
                // Any field read before a failure keeps its new value, and the fields not yet
                // reached keep their cleared values.
                ClearCreatorInfo();
                SoftwareModel = PRIVAREL_MiscConversions.ByteToSoftwareModel(creatorInfo[pos]);
                pos++;
                SoftwareSubModel = PRIVAREL_MiscConversions.ByteToSoftwareSubModel(creatorInfo[pos]);
                pos++;
                // BitConverter reads in the platform's byte order; after the four version parts
                // and the flags, pos is 2 + 5*4 = 22.
                BackupServiceVersion.Version1 = BitConverter.ToInt32(creatorInfo, pos);
                pos += 4;
                BackupServiceVersion.Version2 = BitConverter.ToInt32(creatorInfo, pos);
                pos += 4;
                BackupServiceVersion.Version3 = BitConverter.ToInt32(creatorInfo, pos);
                pos += 4;
                BackupServiceVersion.Build = BitConverter.ToInt32(creatorInfo, pos);
                pos += 4;
                SoftwareFlags = BitConverter.ToInt32(creatorInfo, pos);
                pos += 4;
                // The software name length sits at offset 22, so the name starts at 26; for a
                // length of 3 the name covers bytes 26 to 28, and the next length prefix is at 29.
                int chLength = BitConverter.ToInt32(creatorInfo, pos);
                pos += 4;
                // Rejects a negative length, or one that runs past the end of the buffer, before
                // anything is allocated.
                if (chLength < 0 || chLength > creatorInfo.Length - pos)
                    return false;
                Byte[] chSoftwareName = new Byte[chLength];
                int newPos = PRIVAREL_Utilities.CopyArrayIntoArray(creatorInfo, pos, ref chSoftwareName, 0, chLength);
                SoftwareName = chSoftwareName;
                pos += chLength;
                chLength = BitConverter.ToInt32(creatorInfo, pos);
                pos += 4;
                if (chLength < 0 || chLength > creatorInfo.Length - pos)
                    return false;
                Byte[] chIUID = new Byte[chLength];
                newPos = PRIVAREL_Utilities.CopyArrayIntoArray(creatorInfo, pos, ref chIUID, 0, chLength);
                pos += chLength;
                IUID = chIUID;
                // The user ID follows the IUID bytes directly, with no padding between them.
                UserID = BitConverter.ToInt32(creatorInfo, pos);
                pos += 4;
                chLength = BitConverter.ToInt32(creatorInfo, pos);
                pos += 4;
                if (chLength < 0 || chLength > creatorInfo.Length - pos)
                    return false;
                Byte[] chUserName = new Byte[chLength];
                newPos = PRIVAREL_Utilities.CopyArrayIntoArray(creatorInfo, pos, ref chUserName, 0, chLength);
                UserName = chUserName;
                // Any bytes after the user name are ignored.
                return true;
            }
            catch
            {
                // A null or short buffer makes the indexer or BitConverter throw, and that case
                // ends here.
                return false;
            }
        }
    }
}
