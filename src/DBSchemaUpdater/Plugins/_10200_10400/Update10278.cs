/*
 * Replaces the stored procedure cKeys.UpdateCKeyByID with a new definition that declares the
 * widened Name, Marking, AlternativeMarking and Notes parameters and updates one CKeys row from
 * its parameters. The properties describe the update to the updater: the ID and release date are
 * computed on first read and cached, and SchemaVersion and Description are constants. ApplyUpdate
 * checks the connection, sends the ALTER PROCEDURE text through DatabaseUtils, waits for the task
 * and returns its result. Any exception is reported as false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    /// <summary>
    /// Works like the CreateCKey update plugin; only the target procedure and its body differ.
    /// </summary>
    public class Update10278 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private members
        /// <summary>
        /// Set on the first read of ID; its default value marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Set on the first read of ReleaseDateTime and reused after that.
        /// </summary>
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Overrides Properties
        /// <summary>
        /// The ID comes from this class's full type name via GuidUtils.Create, so a rename or
        /// namespace move changes its input.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Runs only while _Guid is still at its default; every later read returns the
                    // stored value.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }
        /// <summary>
        /// This text is not used by ApplyUpdate; if the SQL below changes, this description has to
        /// be updated by hand.
        /// </summary>
        public override String Description
        {
            get { return "Change cKeys Name to nvarchar(100), Marking to nchar(25), AlternativeMarking to nvarchar(25), " +
                          "Notes to nvarchar(max) in Store Procedure cKeys.UpdateCKeyByID"; }
        }
        /// <summary>
        /// Equals the numeric suffix of the class name.
        /// </summary>
        public override int SchemaVersion {
            get { return 10278; }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The fixed date is assigned once and then returned from the field.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new System.DateTime(2015, 11, 19);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Shallow copy: the cached Guid and DateTime are value types, so the clone holds
        /// independent copies of whatever was already computed.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        /// <summary>
        /// Returns true only when the readiness check passes and the command's task reports
        /// success; every other path returns false.
        /// </summary>
        public override Boolean ApplyUpdate(Object connection) {
            // The new body has no BEGIN...END, so the procedure runs to the end of the batch,
            // which is the end of this string. @IDInstallation, @IDSystem and @ID appear only in
            // WHERE, so they pick the row and are never written. Every other listed column is
            // overwritten, even when its parameter falls back to a default; for example, omitting
            // @Lockings writes 16 into Lockings. If no row matches, nothing changes, and with
            // NOCOUNT on no row count is returned.
            try {
                // Verify connection ready to execute this command
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    // When the connection is not ready, no SQL is sent and the old procedure stays
                    // in place.
                    return false;
                }

                // Create command
                String cmd = "ALTER PROCEDURE [cKeys].[UpdateCKeyByID]" +
                    "\r\n    @IDInstallation int," +
                    "\r\n   @IDSystem int," +
                    "\r\n   @ID int," +
                    "\r\n   @Name nvarchar(100), " +
                    "\r\n    @Marking nchar(25), " +
                    "\r\n    @AlternativeMarking nvarchar(25), " +
                    "\r\n   @Notes nvarchar(max)," +
                    "\r\n   @CKeyType tinyint,    " +
                    "\r\n    @Deleted bit," +
                    "\r\n    @CLIQIdentity_Group int," +
                    "\r\n    @CLIQIdentity_ID int," +
                    "\r\n    @Lockings tinyint = 16," +
                    "\r\n    @ProgrammingInfo_Mode tinyint = 1," +
                    "\r\n    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00'," +
                    "\r\n    @ProgrammingInfo_SerialNumber int = 0," +
                    "\r\n    @ProgrammingInfo_IDElectronicProductUsed int = 0," +
                    "\r\n    @IDElectronicProductAssigned int = 0," +
                    "\r\n    @ProgrammingInfo_Hardware_CompVersion int," +
                    "\r\n    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00'," +
                    "\r\n    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00'," +
                    "\r\n    @ProgrammingInfo_Wafer_Lot char(6)," +
                    "\r\n    @ProgrammingInfo_Wafer_Number int," +
                    "\r\n    @ProgrammingInfo_Wafer_CoordinateX int," +
                    "\r\n    @ProgrammingInfo_Wafer_CoordinateY int," +
                    "\r\n    @ProgrammingInfo_Options_AA varbinary(8)," +
                    "\r\n    @ProgrammingInfo_Options_C varbinary(8)," +
                    "\r\n    @ProgrammingInfo_Firmware_DownloadedStatus tinyint," +
                    "\r\n    @ProgrammingInfo_Firmware_BoardFCode tinyint," +
                    "\r\n    @ProgrammingInfo_Firmware_BoardAACode tinyint,  " +
                    "\r\n    @ProgrammingInfo_Firmware_BoardFlavorCode int," +
                    "\r\n    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint," +
                    "\r\n    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint," +
                    "\r\n    @ProgrammingInfo_Firmware_BoardStamp int," +
                    "\r\n    @Active bit" +
                    "\r\nAS     " +
                    "\r\n    SET NOCOUNT ON;" +
                    "\r\n    UPDATE dbo.CKeys SET " +
                    "\r\n        Name = @Name, " +
                    "\r\n        Marking = @Marking," +
                    "\r\n        AlternativeMarking = @AlternativeMarking," +
                    "\r\n        Notes = @Notes, " +
                    "\r\n        CKeyType = @CKeyType,         " +
                    "\r\n        Deleted = @Deleted, " +
                    "\r\n        CLIQIdentity_Group = @CLIQIdentity_Group," +
                    "\r\n        CLIQIdentity_ID = @CLIQIdentity_ID," +
                    "\r\n        Lockings = @Lockings," +
                    "\r\n        ProgrammingInfo_Mode = @ProgrammingInfo_Mode," +
                    "\r\n        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime," +
                    "\r\n        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber," +
                    "\r\n        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed," +
                    "\r\n        IDElectronicProductAssigned = @IDElectronicProductAssigned," +
                    "\r\n        ProgrammingInfo_Hardware_CompVersion = @ProgrammingInfo_Hardware_CompVersion," +
                    "\r\n        ProgrammingInfo_Hardware_BoardDateStamp = @ProgrammingInfo_Hardware_BoardDateStamp," +
                    "\r\n        ProgrammingInfo_Wafer_Sort = @ProgrammingInfo_Wafer_Sort," +
                    "\r\n        ProgrammingInfo_Wafer_Lot = @ProgrammingInfo_Wafer_Lot," +
                    "\r\n        ProgrammingInfo_Wafer_Number = @ProgrammingInfo_Wafer_Number," +
                    "\r\n        ProgrammingInfo_Wafer_CoordinateX = @ProgrammingInfo_Wafer_CoordinateX," +
                    "\r\n        ProgrammingInfo_Wafer_CoordinateY = @ProgrammingInfo_Wafer_CoordinateY," +
                    "\r\n        ProgrammingInfo_Options_AA = @ProgrammingInfo_Options_AA," +
                    "\r\n        ProgrammingInfo_Options_C = @ProgrammingInfo_Options_C," +
                    "\r\n        ProgrammingInfo_Firmware_DownloadedStatus = @ProgrammingInfo_Firmware_DownloadedStatus," +
                    "\r\n        ProgrammingInfo_Firmware_BoardFCode = @ProgrammingInfo_Firmware_BoardFCode," +
                    "\r\n        ProgrammingInfo_Firmware_BoardAACode = @ProgrammingInfo_Firmware_BoardAACode,  " +
                    "\r\n        ProgrammingInfo_Firmware_BoardFlavorCode = @ProgrammingInfo_Firmware_BoardFlavorCode," +
                    "\r\n        ProgrammingInfo_Firmware_BoardMajorVersion = @ProgrammingInfo_Firmware_BoardMajorVersion," +
                    "\r\n        ProgrammingInfo_Firmware_BoardMinorVersion = @ProgrammingInfo_Firmware_BoardMinorVersion," +
                    "\r\n        ProgrammingInfo_Firmware_BoardStamp = @ProgrammingInfo_Firmware_BoardStamp," +
                    "\r\n        Active = @Active" +
                    "\r\nWHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID)";

                // Execute command
                Task<Boolean> t1 = DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks until execution finishes; a faulted task makes Wait throw, and the catch
                // returns false.
                t1.Wait();

                // Result holds the success flag that DatabaseUtils produced for the command.
                return t1.Result;
            }
            catch {
                // All exceptions, including an AggregateException from Wait, collapse to false,
                // and no details reach the caller.
                return false;
            }
        }
        #endregion
    }
}
