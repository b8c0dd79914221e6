/*
 * Rewrites the aaKeys.UpdateAAKeyByID stored procedure so it writes the renamed KeyType column and
 * the new KeyMode column, as schema step 10370. The columns it writes are the ones produced by
 * steps 10368 and 10369, so those must already be in place. The metadata properties identify the
 * step. ApplyUpdate executes the ALTER over the supplied connection and returns a success flag.
 * The explicit interface members forward the applied state to the base class.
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
    public class Update10370 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        #region DatabaseUpdatePluginBase overrides

        /// <summary>
        /// The ID is computed lazily from the namespace constant and the full type name, then
        /// cached in _Guid. A computed value equal to Guid.Empty would simply be recomputed on each
        /// read.
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Edit Stored Procedure [aaKeys].[UpdateAAKeyByID] to change AAKeyType name and add KeyMode field";
        public override int SchemaVersion => 10370;
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// The release date is built on first read and cached. It is a fixed calendar date.
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ?
                                                _ReleaseDateTime = new DateTime(2015, 12, 4) : _ReleaseDateTime;
        public IDatabaseUpdatePlugin Clone()
        {
            // The shallow copy carries over the cached ID and release date, so the clone and the
            // original report identical metadata.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready ends the step with false, and no SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The row is found by ID and AACompanyCode together, and neither is written. Each
                // of the other 35 parameters is assigned to its column, so a caller must pass
                // current values for any field it wants to keep. Omitting @IDInstallation moves
                // the row to installation 0, and omitting @Active sets it to 1. Parameters without
                // defaults, such as @KeyType and @KeyMode, must always be supplied. SET NOCOUNT
                // OFF returns the affected-row count, which is 0 when no key matches.
                string query = @"ALTER PROCEDURE [aaKeys].[UpdateAAKeyByID]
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
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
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
    SET NOCOUNT OFF;
    UPDATE dbo.AAKeys SET 
        Name = @Name, 
        Marking = @Marking,
        AlternativeMarking = @AlternativeMarking,
        Notes = @Notes, 
        KeyType = @KeyType,
        KeyMode = @KeyMode,         
        Deleted = @Deleted, 
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned = @IDElectronicProductAssigned,
        IDInstallation = @IDInstallation,
        PINTries = @PINTries,
        PUKTries = @PUKTries,
        ProgrammingInfo_Hardware_CompVersion = @ProgrammingInfo_Hardware_CompVersion,
        ProgrammingInfo_Hardware_BoardDateStamp = @ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort = @ProgrammingInfo_Wafer_Sort,
        ProgrammingInfo_Wafer_Lot = @ProgrammingInfo_Wafer_Lot,
        ProgrammingInfo_Wafer_Number = @ProgrammingInfo_Wafer_Number,
        ProgrammingInfo_Wafer_CoordinateX = @ProgrammingInfo_Wafer_CoordinateX,
        ProgrammingInfo_Wafer_CoordinateY = @ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA = @ProgrammingInfo_Options_AA,
        ProgrammingInfo_Options_C = @ProgrammingInfo_Options_C,
        ProgrammingInfo_Firmware_DownloadedStatus = @ProgrammingInfo_Firmware_DownloadedStatus,
        ProgrammingInfo_Firmware_BoardFCode = @ProgrammingInfo_Firmware_BoardFCode,
        ProgrammingInfo_Firmware_BoardAACode = @ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode = @ProgrammingInfo_Firmware_BoardFlavorCode,
        ProgrammingInfo_Firmware_BoardMajorVersion = @ProgrammingInfo_Firmware_BoardMajorVersion,
        ProgrammingInfo_Firmware_BoardMinorVersion = @ProgrammingInfo_Firmware_BoardMinorVersion,
        ProgrammingInfo_Firmware_BoardStamp = @ProgrammingInfo_Firmware_BoardStamp,
        Lockings = @Lockings,
        Active = @Active
WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode);";

                // The helper receives the whole ALTER as one batch and yields its outcome as a
                // bool.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait rethrows a faulted task's error wrapped in an AggregateException, which the
                // catch below absorbs.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception, including one from Wait, is reported only as false, and its
                // details are discarded.
                return false;
            }
        }

        #endregion

        /// <summary>
        /// The interface's Applied is routed to the base-class member, so both views read and write
        /// one shared state.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        /// <summary>
        /// AppliedDateTime is forwarded to the base class the same way, keeping the interface and
        /// base values identical.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
