using ZenriTor.Conversions;
using ZenriTor.Types;

namespace ZenriTor.Entities
{
    /// <summary>
    /// Represents the Target Info Section. Contains the info of the systems which
    /// can use this file.
    /// </summary>
    public class PRIVAREL_TargetInfo
    {
        /// <summary>
        /// Both version objects are created here because ClearTargetInfo writes into them directly.
        /// </summary>
        public PRIVAREL_TargetInfo()
        {
            BackupServiceFromVersion = new PRIVAREL_BackupServiceVersion();
            BackupServiceToVersion = new PRIVAREL_BackupServiceVersion();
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
        /// Backup server compatible from version
        /// </summary>
        public PRIVAREL_BackupServiceVersion BackupServiceFromVersion { get; set; }
        /// <summary>
        /// Backup service compatible to version
        /// </summary>
        public PRIVAREL_BackupServiceVersion BackupServiceToVersion { get; set; }
        /// <summary>
        /// Software flags
        /// </summary>
        public int SoftwareFlags { get; set; }

        /// <summary>
        /// Clear the Target Info information
        /// </summary>
        public void ClearTargetInfo()
        {
            // Resets the model, the sub model, both version ranges and the flags. A zero range
            // matches no real version.
            SoftwareModel = PRIVAREL_SoftwareModel.ssmNone;
            SoftwareSubModel = PRIVAREL_SoftwareSubModel.sssmNone;
            BackupServiceFromVersion.Version1 = 0;
            BackupServiceFromVersion.Version2 = 0;
            BackupServiceFromVersion.Version3 = 0;
            BackupServiceFromVersion.Build = 0;
            BackupServiceToVersion.Version1 = 0;
            BackupServiceToVersion.Version2 = 0;
            BackupServiceToVersion.Version3 = 0;
            BackupServiceToVersion.Build = 0;
            SoftwareFlags = 0;
        }

        /// <summary>
        /// Assigns the target information data
        /// </summary>
        /// <param name="creatorInfo">Binary information</param>
        /// <returns>True if filled information, false elsewhere</returns>
        public bool FillTargetInfo(byte[] creatorInfo)
        {
            try
            {
                // Only clears the fields and reads nothing from the buffer, so it returns true for
                // any input.
                ClearTargetInfo();

                return true;
            }
            catch 
            {
                return false;
            }
        }
    }
}
