/*
 * Rewrites the aaKeys.CreateAAKey stored procedure so new AAKeys rows store KeyType and KeyMode,
 * as schema step 10371. It pairs with the update procedure changed in step 10370. ApplyUpdate runs
 * the ALTER synchronously over the supplied connection and returns a success flag. The metadata
 * properties and explicit interface members follow the same pattern as the other steps.
 */
using System;
using Interfaces.Entities.AdminTool;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Change the name of AAKeyType column to KeyType and add the new column KeyMode
    /// </summary>
    public class Update10371 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        #region DatabaseUpdatePluginBase overrides

        /// <summary>
        /// The ID is computed once from the full type name and cached in _Guid.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Edit Stored Procedure [aaKeys].[CreateAAKey] to change AAKeyType name and add KeyMode field";
        public override int SchemaVersion => 10371;
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// The release date is built on first read and cached. It is a fixed calendar date.
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ?
                                                _ReleaseDateTime = new DateTime(2015, 12, 4) : _ReleaseDateTime;
        public IDatabaseUpdatePlugin Clone()
        {
            // The shallow copy shares the cached ID and release date with the original.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, the step returns false before the procedure is
                // altered.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The INSERT column list and the VALUES list are matched by position. Both hold 37
                // entries, the same count as the parameter list, so adding or removing a column
                // means changing all three in the same order. ID is supplied by the caller rather
                // than generated here. Parameters without defaults, including @KeyType and
                // @KeyMode, must be passed on every call. Omitted parameters fall back to the
                // defaults shown, such as Active 1, IDInstallation 0 and PINTries 0.
                string query = @"ALTER PROCEDURE [aaKeys].[CreateAAKey]
   @ID int,
    @AACompanyCode tinyint,  
   @Name nvarchar(100), 
    @Marking nchar(25), 
    @AlternativeMarking nvarchar(25), 
   @Notes nvarchar(max),
   @KeyType tinyint,
    @KeyMode tinyint,    
    @Deleted bit,
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,    
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @IDInstallation int = 0,
    @PINTries int = 0,
    @PUKTries int = 0,
    @ProgrammingInfo_Hardware_CompVersion int,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6),
    @ProgrammingInfo_Wafer_Number int,
    @ProgrammingInfo_Wafer_CoordinateX int,
    @ProgrammingInfo_Wafer_CoordinateY int,
    @ProgrammingInfo_Options_AA varbinary(8),
    @ProgrammingInfo_Options_C varbinary(8),
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,
    @ProgrammingInfo_Firmware_BoardFCode tinyint,
    @ProgrammingInfo_Firmware_BoardAACode tinyint,  
    @ProgrammingInfo_Firmware_BoardFlavorCode int,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardStamp int,
    @Lockings tinyint,
    @Active bit = 1
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO AAKeys (ID, AACompanyCode, Name, Marking, AlternativeMarking, Notes, KeyType, KeyMode, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, IDInstallation, PINTries, PUKTries, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Lockings, Active)
   VALUES (@ID, @AACompanyCode, @Name, @Marking, @AlternativeMarking, @Notes, @KeyType, @KeyMode, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @IDInstallation, @PINTries, @PUKTries, @ProgrammingInfo_Hardware_CompVersion, 
        @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, 
        @Lockings, @Active)
END;";

                // The whole ALTER, including its BEGIN...END body, is sent as a single batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // This blocks until the batch finishes. A faulted task throws here and ends in the
                // catch below.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Every failure, from the helper or from Wait, collapses to false with no error
                // details kept.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Applied is forwarded to the base class, so the interface and the base share one flag.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        /// <summary>
        /// AppliedDateTime is forwarded to the base class as well, so both views see the same
        /// timestamp.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
