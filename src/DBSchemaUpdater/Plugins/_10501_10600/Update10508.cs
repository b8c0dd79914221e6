/*
 * Defines schema step 10508, whose ApplyUpdate sends one CREATE PROCEDURE batch for
 * [aaKeys].[CreateNewAAKey] over the given connection. That procedure reserves a key ID from
 * CompanyCounters, inserts one AAKeys row whose columns all come from parameters, and selects the
 * new row back. ID and ReleaseDateTime are computed once and cached in fields, SchemaVersion is
 * fixed, and Applied and AppliedDateTime pass straight through to the base class. ApplyUpdate
 * returns false instead of throwing when the connection is not ready or when any exception occurs.
 */
using System;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    /// <summary>
    /// Schema step 10508 creates the procedure CreateNewAAKey. It is ordered after step 10507,
    /// which drops CreateAAKey.
    /// </summary>
    public class Update10508 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID; it stays at the Guid default until the getter first runs, and a
        /// MemberwiseClone copy carries the cached value over.
        /// </summary>
        Guid _Guid;
        /// <summary>
        /// Because the name input is the full type name including namespace, each plugin class
        /// yields its own ID, and two instances of this class yield the same one.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is a name-based GUID from the full type name, so the class name and
                // namespace must stay unchanged to keep the ID stable.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// Fixed descriptive text for the step; nothing in ApplyUpdate reads it.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Delete Stored Procedure [aaKeys].[CreateAAKey]";
            }
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the base property, so the flag set
        /// through IDatabaseUpdatePlugin and the one read through DatabaseUpdatePluginBase are the
        /// same stored value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }

            set
            {
                base.Applied = value;
            }
        }

        /// <summary>
        /// Fixed at 10508, the same number the class name carries.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 10508;
            }
        }

        /// <summary>
        /// Filled on the first read of ReleaseDateTime; until then it holds the DateTime default.
        /// </summary>
        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 1, 26);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Forwards both ways to the base property, like Applied, so this class keeps no separate
        /// copy of the applied time.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }

        /// <summary>
        /// The copy is shallow: value fields such as _Guid and _ReleaseDateTime are duplicated,
        /// while any reference-typed state held by the base class would be shared between original
        /// and copy.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// The connection arrives as object and is handed unchanged to the DatabaseUtils calls;
        /// this method itself only builds the SQL text and turns the outcome into a bool.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that fails the readiness check ends the step with false before any
                // SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The new key ID is taken from CompanyCounters. NextIDAAKey is incremented first,
                // and the value before the increment is then read back. For example, if the
                // counter holds 42, it becomes 43 and the new key gets ID 42.
                string _SqlCommand = "CREATE PROCEDURE [aaKeys].[CreateNewAAKey]\r\n" +
                                        "    @AACompanyCode tinyint = 0,  \r\n" +
                                        "   @Name nvarchar(100) = '', \r\n" +
                                        "    @Marking nchar(25) = '', \r\n" +
                                        "    @AlternativeMarking nvarchar(25) = '', \r\n" +
                                        "   @Notes nvarchar(max) = '',\r\n" +
                                        "   @KeyType tinyint = 0,\r\n" +
                                        "    @KeyMode tinyint = 0,    \r\n" +
                                        "    @Deleted bit = 0,\r\n" +
                                        "    @CLIQIdentity_Group int = 0,\r\n" +
                                        "    @CLIQIdentity_ID int = 0,    \r\n" +
                                        "    @ProgrammingInfo_Mode tinyint = 1,\r\n" +
                                        "    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',\r\n" +
                                        "    @ProgrammingInfo_SerialNumber int = 0,\r\n" +
                                        "    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n" +
                                        "    @IDElectronicProductAssigned int = 0,\r\n" +
                                        "    @IDInstallation int = 0,\r\n" +
                                        "    @ProgrammingInfo_Hardware_CompVersion int = 0,\r\n" +
                                        "    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',\r\n" +
                                        "    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',\r\n" +
                                        "    @ProgrammingInfo_Wafer_Lot char(6) = '',\r\n" +
                                        "    @ProgrammingInfo_Wafer_Number int = 0,\r\n" +
                                        "    @ProgrammingInfo_Wafer_CoordinateX int = 0,\r\n" +
                                        "    @ProgrammingInfo_Wafer_CoordinateY int = 0,\r\n" +
                                        "    @ProgrammingInfo_Options_AA varbinary(8) = 0x00000000,\r\n" +
                                        "    @ProgrammingInfo_Options_C varbinary(8) = 0x00000000,\r\n" +
                                        "    @ProgrammingInfo_Firmware_DownloadedStatus tinyint = 1,\r\n" +
                                        "    @ProgrammingInfo_Firmware_BoardFCode tinyint = 0,\r\n" +
                                        "    @ProgrammingInfo_Firmware_BoardAACode tinyint = 0,  \r\n" +
                                        "    @ProgrammingInfo_Firmware_BoardFlavorCode int = 0,\r\n" +
                                        "    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint = 0,\r\n" +
                                        "    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint = 0,\r\n" +
                                        "    @ProgrammingInfo_Firmware_BoardStamp int = 0,\r\n" +
                                        "    @Lockings tinyint = 16,\r\n" +
                                        "    @Active bit = 1,\r\n" +
                                        "    @IDUser int = 0\r\n" +
                                        "AS     \r\n" +
                                        "BEGIN\r\n" +
                                        "    SET NOCOUNT OFF;\r\n\r\n" +
                                        "    DECLARE @NewAAKeyID AS int = 0;\r\n\r\n" +
                                        "    UPDATE CompanyCounters Set @NewAAKeyID = NextIDAAKey = NextIDAAKey + 1   \r\n" +
                                        "    SET @NewAAKeyID = @NewAAKeyID - 1\r\n\r\n" +
                                        "    INSERT INTO AAKeys (ID, AACompanyCode, Name, Marking, AlternativeMarking, Notes, KeyType, KeyMode, Deleted,  \r\n" +
                                        "        CLIQIdentity_Group, CLIQIdentity_ID, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,\r\n" +
                                        "        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, IDInstallation, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
                                        "        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,\r\n" +
                                        "        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
                                        "        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, \r\n" +
                                        "        Lockings, Active, IDUser)\r\n" +
                                        "   VALUES (@NewAAKeyID, @AACompanyCode, @Name, @Marking, @AlternativeMarking, @Notes, @KeyType, @KeyMode, @Deleted,  \r\n" +
                                        "        @CLIQIdentity_Group, @CLIQIdentity_ID, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,\r\n" +
                                        "        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @IDInstallation, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
                                        "        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,\r\n" +
                                        "        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
                                        "        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, \r\n" +
                                        "        @Lockings, @Active, @IDUser)\r\n\r\n" +
                                        "        SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (ID = @NewAAKeyID)\r\n\r\n" +
                                        "END;";

                // Every parameter has a default, so the procedure can be called with none; for
                // example Lockings defaults to 16, Active to 1 and ProgrammingInfo_Mode to 1. The
                // final SELECT filters on both IDInstallation and the new ID, and since the
                // inserted row carries @IDInstallation it returns that row. The whole text goes as
                // one batch, which T-SQL requires for CREATE PROCEDURE.
                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                // Blocks until the CREATE completes, and Result reports whether it ran.
                _Task.Wait();

                // A faulted task makes Wait throw an AggregateException, which the catch below
                // turns into false, so reaching this line means Result holds the command's own
                // outcome and is read without blocking.
                return _Task.Result;
            }
            catch
            {
                // Exceptions are swallowed, so a procedure that already exists results in false.
                return false;
            }
        }
    }
}
