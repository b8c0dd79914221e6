/*
 * Rewrites the [electronicKeys].[UpdateElectronicKeyByID] stored procedure so that updating a key
 * also writes its Replaced column. That column is added by Update00523. The procedure finds the
 * row by installation, system and ID, then overwrites the remaining descriptive and programming
 * columns from its parameters. The C# side follows the same plugin pattern as the other steps:
 * lazily cached ID and release date, a fixed schema version, an ApplyUpdate that blocks on one
 * command and returns a bool, and applied state delegated to DatabaseUpdatePluginBase.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00525 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region general properties
        /// <summary>
        /// Holds the computed ID; the empty Guid means it has not been built yet.
        /// </summary>
        private Guid _Guid = default(Guid);
        public override System.Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The seed is the full type name, so moving or renaming the class changes the
                    // value this produces.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        private DateTime _ReleaseDateTime;
        public override string Description { get { return "Edit Stored Procedure [electronicKeys].[UpdateElectronicKeyByID] "; } }

        public override int SchemaVersion { get { return 525; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The first read stores the literal; the default DateTime works as the unset
                // marker.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 12, 01);
                return _ReleaseDateTime;
            }
        }
        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            // Copies every field as is, including base-class fields.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection means no command is sent and the result is false.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // The body has no BEGIN/END, so it runs to the end of the batch. The WHERE
                    // clause matches on IDInstallation, IDSystem and ID, and none of those three
                    // is assigned. If no row matches, zero rows change and no error is raised.
                    // IDMechanicalPosition, IDKeyGroup and PublicID1 to PublicID3 are not
                    // parameters, so they keep their stored values. @Replaced has no default and
                    // must be passed by every caller, while @Lockings, @ProgrammingInfo_Mode and
                    // the date parameters fall back to their defaults.
                    string command = "ALTER PROCEDURE [electronicKeys].[UpdateElectronicKeyByID]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name varchar(100), \r\n    @Marking char(25), \r\n    @AlternativeMarking char(25), \r\n   @Notes Text,\r\n   @ElectronicKeyType tinyint,    \r\n    @Deleted bit,\r\n    @Pickmarked bit,    \r\n    @CLIQIdentity_Group int,\r\n    @CLIQIdentity_ID int,\r\n    @Lockings tinyint = 16,\r\n    @ProgrammingInfo_Mode tinyint = 1,\r\n    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_SerialNumber int = 0,\r\n    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n    @IDElectronicProductAssigned int = 0,\r\n    @ProgrammingInfo_Hardware_CompVersion int,\r\n    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_Wafer_Lot char(6),\r\n    @ProgrammingInfo_Wafer_Number int,\r\n    @ProgrammingInfo_Wafer_CoordinateX int,\r\n    @ProgrammingInfo_Wafer_CoordinateY int,\r\n    @ProgrammingInfo_Options_AA varbinary(8),\r\n    @ProgrammingInfo_Options_C varbinary(8),\r\n    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,\r\n    @ProgrammingInfo_Firmware_BoardFCode tinyint,\r\n    @ProgrammingInfo_Firmware_BoardAACode tinyint,  \r\n    @ProgrammingInfo_Firmware_BoardFlavorCode int,\r\n    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,\r\n    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,\r\n    @ProgrammingInfo_Firmware_BoardStamp int,\r\n    @StartDST SmallDateTime = '1900-01-01 00:00:00',\r\n    @EndDST SmallDateTime = '1900-01-01 00:00:00',\r\n    @Replaced tinyint\r\nAS     \r\n    SET NOCOUNT ON;\r\n    UPDATE dbo.ElectronicKeys SET \r\n        Name = @Name, \r\n        Marking = @Marking,\r\n        AlternativeMarking = @AlternativeMarking,\r\n        Notes = @Notes, \r\n        ElectronicKeyType = @ElectronicKeyType,         \r\n        Deleted = @Deleted, \r\n        Pickmarked = @Pickmarked,        \r\n        CLIQIdentity_Group = @CLIQIdentity_Group,\r\n        CLIQIdentity_ID = @CLIQIdentity_ID,\r\n        Lockings = @Lockings,\r\n        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,\r\n        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,\r\n        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,\r\n        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,\r\n        IDElectronicProductAssigned = @IDElectronicProductAssigned,\r\n        ProgrammingInfo_Hardware_CompVersion = @ProgrammingInfo_Hardware_CompVersion,\r\n        ProgrammingInfo_Hardware_BoardDateStamp = @ProgrammingInfo_Hardware_BoardDateStamp,\r\n        ProgrammingInfo_Wafer_Sort = @ProgrammingInfo_Wafer_Sort,\r\n        ProgrammingInfo_Wafer_Lot = @ProgrammingInfo_Wafer_Lot,\r\n        ProgrammingInfo_Wafer_Number = @ProgrammingInfo_Wafer_Number,\r\n        ProgrammingInfo_Wafer_CoordinateX = @ProgrammingInfo_Wafer_CoordinateX,\r\n        ProgrammingInfo_Wafer_CoordinateY = @ProgrammingInfo_Wafer_CoordinateY,\r\n        ProgrammingInfo_Options_AA = @ProgrammingInfo_Options_AA,\r\n        ProgrammingInfo_Options_C = @ProgrammingInfo_Options_C,\r\n        ProgrammingInfo_Firmware_DownloadedStatus = @ProgrammingInfo_Firmware_DownloadedStatus,\r\n        ProgrammingInfo_Firmware_BoardFCode = @ProgrammingInfo_Firmware_BoardFCode,\r\n        ProgrammingInfo_Firmware_BoardAACode = @ProgrammingInfo_Firmware_BoardAACode,  \r\n        ProgrammingInfo_Firmware_BoardFlavorCode = @ProgrammingInfo_Firmware_BoardFlavorCode,\r\n        ProgrammingInfo_Firmware_BoardMajorVersion = @ProgrammingInfo_Firmware_BoardMajorVersion,\r\n        ProgrammingInfo_Firmware_BoardMinorVersion = @ProgrammingInfo_Firmware_BoardMinorVersion,\r\n        ProgrammingInfo_Firmware_BoardStamp = @ProgrammingInfo_Firmware_BoardStamp,\r\n        StartDST = @StartDST,\r\n        EndDST = @EndDST,\r\n        Replaced = @Replaced\r\nWHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";
                    var t = DatabaseUtils.ExecuteNonQuery(connection, command);
                    // Blocks until the ALTER completes; if the task faults, the exception surfaces
                    // here and goes to the catch.
                    t.Wait();
                    return t.Result;
                }
                return false;
            }
            catch
            {
                // Every exception becomes false, and the cause is not passed on.
                return false;
            }
        }
        /// <summary>
        /// Forwards the interface's Applied to the base class so that both read the same value.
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
        /// Forwards to the base AppliedDateTime; the base class holds the value and this wrapper
        /// keeps none.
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
    }
}
