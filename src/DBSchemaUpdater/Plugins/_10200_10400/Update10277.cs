/*
 * Replaces the stored procedure cKeys.CreateCKey with a new definition that declares Name,
 * Marking, AlternativeMarking and Notes with the widths given in Description, and keeps a single
 * INSERT into CKeys that takes one parameter per column. The ID, Description, SchemaVersion and
 * ReleaseDateTime properties describe the update to the updater through the base type and
 * interface, and ApplyUpdate is the only member that touches the database. ApplyUpdate checks the
 * connection, sends the whole ALTER PROCEDURE text as one command through DatabaseUtils and blocks
 * until it finishes. It turns a false result or any exception into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    /// <summary>
    /// Its only state is two cached property values, so a new instance does nothing until ID or
    /// ReleaseDateTime is read.
    /// </summary>
    public class Update10277 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private members
        /// <summary>
        /// Holds the ID once it is computed; until then it keeps its default value, which the ID
        /// getter treats as unset.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Caches ReleaseDateTime the same way _Guid caches ID.
        /// </summary>
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Overrides Properties
        /// <summary>
        /// The ID is derived from the type's full name (namespace plus class name) under
        /// GuidUtils.DnsNamespace, so renaming or moving the class changes the input the ID is
        /// built from.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // GetType() returns the runtime type, so a subclass would derive its ID from
                    // its own name and not from this class's name.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }
        /// <summary>
        /// Description is text only, and ApplyUpdate never reads it, so it has to be kept in step
        /// with the SQL by hand.
        /// </summary>
        public override String Description
        {
            get { return "Change cKeys Name to nvarchar(100), Marking to nchar(25), AlternativeMarking to nvarchar(25), " +
                          "Notes to nvarchar(max) in Store Procedure cKeys.CreateCKey"; }
        }
        /// <summary>
        /// The version number matches the class name suffix.
        /// </summary>
        public override int SchemaVersion {
            get { return 10277; }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The constant date is built on the first read and then cached, in the same way as
                // ID.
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
        /// MemberwiseClone makes a shallow copy of every field, including base-class fields; both
        /// cached fields here are value types, so the clone gets its own copies of any values
        /// already computed.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        /// <summary>
        /// Returns true only when the connection passes the readiness check and DatabaseUtils
        /// reports success; connection is passed through untyped, so it must be whatever kind
        /// DatabaseUtils accepts.
        /// </summary>
        public override Boolean ApplyUpdate(Object connection) {
            // ALTER PROCEDURE must be the first statement of its batch and fails if
            // cKeys.CreateCKey does not exist yet. Each fragment starts with \r\n to keep tokens
            // apart; without it, '@Active bit' followed by 'AS' would read as 'bitAS'. Callers may
            // omit the parameters that have defaults (= ...) but must pass the rest. The INSERT
            // column list and the VALUES list match by position, so adding a column means editing
            // the parameters, the columns and the values together.
            try {
                // Verify connection ready to execute this command
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) {
                    // If the connection is not ready, nothing is sent and the procedure keeps its
                    // previous definition.
                    return false;
                }

                // Create command
                String cmd = "ALTER PROCEDURE [cKeys].[CreateCKey]" +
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
                    "\r\n    @CLIQIdentity_ID int,    " +
                    "\r\n    @Lockings tinyint = 16," +
                    "\r\n    @ProgrammingInfo_Mode tinyint = 1," +
                    "\r\n    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00'," +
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
                    "\r\nBEGIN" +
                    "\r\n    SET NOCOUNT ON;" +
                    "\r\n    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,  " +
                    "\r\n        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber," +
                    "\r\n        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp," +
                    "\r\n        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY," +
                    "\r\n        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  " +
                    "\r\n        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Active)" +
                    "\r\n   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, " +
                    "\r\n        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber," +
                    "\r\n        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp," +
                    "\r\n        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY," +
                    "\r\n        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  " +
                    "\r\n        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Active)" +
                    "\r\nEND";

                // Execute command
                Task<Boolean> t1 = DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Wait blocks the calling thread; if the task faulted, Wait throws an
                // AggregateException, which the catch turns into false.
                t1.Wait();

                // After Wait the result is available at once, and it is whatever outcome
                // DatabaseUtils reported.
                return t1.Result;
            }
            catch {
                // Exceptions from the readiness check, the execution and the wait all end here as
                // a plain false, so callers learn nothing about the cause.
                return false;
            }
        }
        #endregion
    }
}
