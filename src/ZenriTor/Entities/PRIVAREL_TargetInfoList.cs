/*
 * Decodes a target-info byte buffer into a list of PRIVAREL_TargetInfo entries. The buffer starts
 * with an Int32 count, followed by that many fixed 38-byte records: model byte, sub model byte,
 * four Int32 "from" version parts, four Int32 "to" version parts and Int32 flags. Failures are
 * reported as false, not thrown.
 */
using ZenriTor.Conversions;
using System;
using System.Collections.Generic;

namespace ZenriTor.Entities
{
    /// <summary>
    /// Represents the complete Target Info Section. Contains a list of TargetInfo
    /// </summary>
    public class PRIVAREL_TargetInfoList
    {
        /// <summary>
        /// The list exists from construction, so ClearTargetInfo and FillTargetInfo can use it
        /// without a null check.
        /// </summary>
        public PRIVAREL_TargetInfoList()
        {
            TargetInfoList = new List<PRIVAREL_TargetInfo>();
        }

        /// <summary>
        /// The target info list
        /// </summary>
        public List<PRIVAREL_TargetInfo> TargetInfoList { get; set; }

        /// <summary>
        /// Clear the Target Info information
        /// </summary>
        public void ClearTargetInfo()
        {
            TargetInfoList.Clear();
        }

        /// <summary>
        /// Assigns the target information data
        /// </summary>
        /// <param name="targetInfo">Binary information</param>
        /// <returns>True if filled information, false elsewhere</returns>
        public bool FillTargetInfo(byte[] targetInfo)
        {
            try
            {
                // An empty buffer succeeds before the clear, so entries from an earlier fill stay
                // in the list.
                if (targetInfo.Length == 0)
                    return true;

                int pos = 0;
                ClearTargetInfo();

                // A count of zero or less skips the loop and leaves an empty list; a count of 2
                // needs 4 + 2*38 = 80 bytes.
                int targetInfoItems = BitConverter.ToInt32(targetInfo, pos);
                pos += 4;
                for (var i = 1; i <= targetInfoItems; i++)
                {
                    PRIVAREL_TargetInfo ti = new PRIVAREL_TargetInfo();
                    ti.SoftwareModel = PRIVAREL_MiscConversions.ByteToSoftwareModel(targetInfo[pos]);
                    pos++;
                    ti.SoftwareSubModel = PRIVAREL_MiscConversions.ByteToSoftwareSubModel(targetInfo[pos]);
                    pos++;
                    ti.BackupServiceFromVersion.Version1 = BitConverter.ToInt32(targetInfo, pos);
                    pos += 4;
                    ti.BackupServiceFromVersion.Version2 = BitConverter.ToInt32(targetInfo, pos);
                    pos += 4;
                    ti.BackupServiceFromVersion.Version3 = BitConverter.ToInt32(targetInfo, pos);
                    pos += 4;
                    ti.BackupServiceFromVersion.Build = BitConverter.ToInt32(targetInfo, pos);
                    pos += 4;
                    ti.BackupServiceToVersion.Version1 = BitConverter.ToInt32(targetInfo, pos);
                    pos += 4;
                    ti.BackupServiceToVersion.Version2 = BitConverter.ToInt32(targetInfo, pos);
                    pos += 4;
                    ti.BackupServiceToVersion.Version3 = BitConverter.ToInt32(targetInfo, pos);
                    pos += 4;
                    ti.BackupServiceToVersion.Build = BitConverter.ToInt32(targetInfo, pos);
                    pos += 4;
                    ti.SoftwareFlags = BitConverter.ToInt32(targetInfo, pos);
                    pos += 4;
                    // Each entry is added only after all 38 of its bytes are read, so a record cut
                    // short is never added.
                    TargetInfoList.Add(ti);
                }
                return true;
            }
            catch
            {
                // Entries added before the failing record stay in the list.
                return false;
            }
        }
    }
}
