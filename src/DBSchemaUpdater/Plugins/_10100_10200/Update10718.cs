/*
 * Replaces the body of the stored procedure that creates an electronic key record. The procedure
 * inserts one row under an ID the caller chooses, returns that row as a result set, and adds one
 * to the electronic key total of the owning key group. ApplyUpdate checks the connection, sends
 * the ALTER PROCEDURE text as one batch, waits on the returned task and turns any exception into
 * false. The other members give callers this step's identity, schema number and release time; ID
 * and ReleaseDateTime are computed on first read and cached in private fields.
 */
using System;
using System.Data.SqlClient;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// ALTER stored procedure [electronicKeys].[CreateElectronicKey] 
    /// </summary>
    public class Update10718 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached value for ID; Guid.Empty marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Cached value for ReleaseDateTime; DateTime.MinValue marks it as not yet set.
        /// </summary>
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Derives the ID from the full type name on first read and keeps it, so later
                // reads on the same instance return the same value.
                if ( _Guid == Guid.Empty )
                {
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER stored procedure [electronicKeys].[CreateElectronicKey] ";
            }
        }

        public override int SchemaVersion
        {
            // This step's place in the schema numbering, one above the step that alters the
            // cylinder ID procedure.
            get { return 10718; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Set on first read and reused after that. The value equals the release time of
                // steps 10717 and 10719.
                if ( _ReleaseDateTime == DateTime.MinValue )
                {
                    // Release 2.9.9: 11-02-16
                    _ReleaseDateTime = new DateTime( 2016, 2, 11 );
                }

                return _ReleaseDateTime;
            }
        }

        #region IDatabaseUpdatePlugin interface implementation
        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy: whatever ID and release time are already cached are copied with it,
            // so the clone does not recompute them.
            return MemberwiseClone() as IDatabaseUpdatePlugin;
        }
        #endregion

        /// <summary>
        /// Returns true only when the connection check passes and the helper reports success for
        /// the ALTER batch. The method never throws, because every exception becomes false.
        /// </summary>
        public override bool ApplyUpdate( object connection )
        {
            // The connection check also runs inside the try, so an exception raised by the check
            // gives false as well.
            try
            {
                // Check sql connection.
                if ( ! DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) )
                    return false;

                // ALTER needs the procedure to exist already. The insert matches its 39 columns to
                // its 39 values by position, so a column added to one list must go in the same
                // place in the other. Only @Replaced has no default, so every call must pass it;
                // omitted parameters take defaults such as 16 for @Lockings and 1 for
                // @ProgrammingInfo_Mode, @ProgrammingInfo_Firmware_DownloadedStatus and
                // @RecordVersion. After the insert, the new row is selected back by ID,
                // installation and system. If no key group matches, the final update changes
                // nothing and raises no error.
                string sSQLString =   " ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]" + Environment.NewLine
                                    + "    @NewElectronicKeyID int = 0," + Environment.NewLine 
                                    + "    @IDInstallation int = 0," + Environment.NewLine 
                                    + "   @IDSystem int = 0," + Environment.NewLine 
                                    + "    @IDMechanicalPosition int = 0," + Environment.NewLine 
                                    + "    @IDKeyGroup int = 0," + Environment.NewLine 
                                    + "   @Name nvarchar(100) ='', " + Environment.NewLine 
                                    + "    @Marking nchar(25) = '', " + Environment.NewLine 
                                    + "    @AlternativeMarking nvarchar(25) = '', " + Environment.NewLine 
                                    + "   @Notes nvarchar(max) = ''," + Environment.NewLine 
                                    + "   @ElectronicKeyType tinyint = 0,    " + Environment.NewLine 
                                    + "    @Deleted bit = 0," + Environment.NewLine 
                                    + "    @CLIQIdentity_Group int = 0," + Environment.NewLine 
                                    + "    @CLIQIdentity_ID int = 0,    " + Environment.NewLine 
                                    + "    @Lockings tinyint = 16," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Mode tinyint = 1," + Environment.NewLine 
                                    + "    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00'," + Environment.NewLine 
                                    + "    @ProgrammingInfo_SerialNumber int = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_IDElectronicProductUsed int = 0," + Environment.NewLine 
                                    + "    @IDElectronicProductAssigned int = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Hardware_CompVersion int = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00'," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00'," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Wafer_Lot char(6) =''," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Wafer_Number int = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Wafer_CoordinateX int = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Wafer_CoordinateY int = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Options_AA varbinary(8) = 0x00000000," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Options_C varbinary(8) = 0x00000000," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Firmware_DownloadedStatus tinyint = 1," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Firmware_BoardFCode tinyint = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Firmware_BoardAACode tinyint = 0,  " + Environment.NewLine 
                                    + "    @ProgrammingInfo_Firmware_BoardFlavorCode int = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint = 0," + Environment.NewLine 
                                    + "    @ProgrammingInfo_Firmware_BoardStamp int = 0," + Environment.NewLine 
                                    + "    @StartDST SmallDateTime = '1900-01-01 00:00:00'," + Environment.NewLine 
                                    + "    @EndDST SmallDateTime = '1900-01-01 00:00:00'," + Environment.NewLine 
                                    + "   @Replaced tinyint," + Environment.NewLine 
                                    + "   @RecordVersion int = 1" + Environment.NewLine 
                                    + "AS     " + Environment.NewLine 
                                    + "BEGIN" + Environment.NewLine 
                                    + "    SET NOCOUNT ON;" + Environment.NewLine 
                                    + "" + Environment.NewLine 
                                    + "    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,  " + Environment.NewLine 
                                    + "        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber," + Environment.NewLine 
                                    + "        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp," + Environment.NewLine 
                                    + "        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY," + Environment.NewLine 
                                    + "        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  " + Environment.NewLine 
                                    + "        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp," + Environment.NewLine 
                                    + "        StartDST,EndDST,Replaced, RecordVersion)" + Environment.NewLine 
                                    + "   VALUES (@NewElectronicKeyID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  " + Environment.NewLine 
                                    + "        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber," + Environment.NewLine 
                                    + "        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp," + Environment.NewLine 
                                    + "        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY," + Environment.NewLine 
                                    + "        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  " + Environment.NewLine 
                                    + "        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp," + Environment.NewLine 
                                    + "        @StartDST,@EndDST,@Replaced, @RecordVersion)" + Environment.NewLine 
                                    + "        " + Environment.NewLine 
                                    + "        SELECT * FROM ElectronicKeys WHERE (ID = @NewElectronicKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)" + Environment.NewLine 
                                    + "        " + Environment.NewLine 
                                    + "        UPDATE KeyGroups Set TotalOfElectronicKeys = TotalOfElectronicKeys + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)" + Environment.NewLine 
                                    + "" + Environment.NewLine 
                                    + "END ;";

                // Only the procedure definition runs now. The SELECT inside it produces rows
                // later, each time the procedure is executed, so this call expects no result set.
                System.Threading.Tasks.Task< bool > taskResult = DatabaseUtils.ExecuteNonQuery( connection, sSQLString );

                // Wait blocks the calling thread until the batch completes; a faulted task
                // rethrows here wrapped in an AggregateException.
                taskResult.Wait();

                // Result is the bool the helper produced for the batch. The task has already
                // finished, so reading it does not block.
                return taskResult.Result;
            }
            catch
            {
                // Any failure, whether an exception from the helper or from Wait, is reported only
                // as false, with no details.
                return false;
            }
        }
    }
}
