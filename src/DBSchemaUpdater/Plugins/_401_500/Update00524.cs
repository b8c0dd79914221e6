/*
 * Rewrites the [electronicKeys].[CreateElectronicKey] stored procedure so that it takes a
 * @Replaced parameter and stores it in the Replaced column of each new ElectronicKeys row. That
 * column is the one Update00523 adds, so the new definition needs it to be present. Identity
 * members are computed lazily and cached. ApplyUpdate sends one ALTER PROCEDURE over the given
 * connection, waits for it, and folds any failure into false. Applied and AppliedDateTime are kept
 * by DatabaseUpdatePluginBase.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00524 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region general properties
        /// <summary>
        /// Empty until the ID getter first computes it.
        /// </summary>
        private Guid _Guid = default(Guid);
        public override System.Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Derived from GuidUtils.DnsNamespace and the full type name, so the class
                    // name and namespace determine the ID.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        private DateTime _ReleaseDateTime;
        public override string Description { get { return "Edit Stored Procedure [electronicKeys].[CreateElectronicKey] "; } }

        public override int SchemaVersion { get { return 524; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned on first read; the default DateTime means not yet set.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 12, 01);
                return _ReleaseDateTime;
            }
        }
        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy, so the clone keeps the cached ID, release date and base-class state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, no SQL runs and the method returns false.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // ALTER PROCEDURE replaces the whole definition, so every parameter the
                    // procedure should keep must be listed here. @Replaced has no default, so any
                    // caller that does not pass it gets an error from SQL Server. Parameters with
                    // defaults, such as @Lockings, @ProgrammingInfo_Mode and the date parameters,
                    // can be left out. The INSERT column list and the VALUES list follow the same
                    // order, because values are matched to columns by position. Adding or removing
                    // a column therefore means editing both lists at the same spot. Each call
                    // inserts one row.
                    string command = "ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n    @IDMechanicalPosition int,\r\n    @IDKeyGroup int,\r\n   @ID int,\r\n   @Name varchar(100), \r\n    @Marking char(25), \r\n    @AlternativeMarking char(25), \r\n   @Notes Text,\r\n   @ElectronicKeyType tinyint,    \r\n    @Deleted bit,\r\n    @Pickmarked bit,    \r\n    @CLIQIdentity_Group int,\r\n    @CLIQIdentity_ID int,    \r\n    @PublicID1 int,\r\n    @PublicID2 int,\r\n    @PublicID3 int,\r\n    @Lockings tinyint = 16,\r\n    @ProgrammingInfo_Mode tinyint = 1,\r\n    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_SerialNumber int = 0,\r\n    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n    @IDElectronicProductAssigned int = 0,\r\n    @ProgrammingInfo_Hardware_CompVersion int,\r\n    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_Wafer_Lot char(6),\r\n    @ProgrammingInfo_Wafer_Number int,\r\n    @ProgrammingInfo_Wafer_CoordinateX int,\r\n    @ProgrammingInfo_Wafer_CoordinateY int,\r\n    @ProgrammingInfo_Options_AA varbinary(8),\r\n    @ProgrammingInfo_Options_C varbinary(8),\r\n    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,\r\n    @ProgrammingInfo_Firmware_BoardFCode tinyint,\r\n    @ProgrammingInfo_Firmware_BoardAACode tinyint,  \r\n    @ProgrammingInfo_Firmware_BoardFlavorCode int,\r\n    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,\r\n    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,\r\n    @ProgrammingInfo_Firmware_BoardStamp int,\r\n    @StartDST SmallDateTime = '1900-01-01 00:00:00',\r\n    @EndDST SmallDateTime = '1900-01-01 00:00:00',\r\n   @Replaced tinyint\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT ON;\r\n    INSERT INTO ElectronicKeys (IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, ID, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted, Pickmarked, \r\n        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,\r\n        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,\r\n        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,\r\n        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  \r\n        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp,\r\n        StartDST,EndDST,Replaced)\r\n   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted, @Pickmarked, \r\n        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,\r\n        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,\r\n        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,\r\n        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  \r\n        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,\r\n        @StartDST,@EndDST,@Replaced)\r\nEND;";
                    var t = DatabaseUtils.ExecuteNonQuery(connection, command);
                    // Wait makes the update synchronous; a failed task throws here and the catch
                    // returns false.
                    t.Wait();
                    return t.Result;
                }
                return false;
            }
            catch
            {
                // All exceptions, including errors raised while running the ALTER, are reported
                // only as false.
                return false;
            }
        }
        /// <summary>
        /// The explicit interface member forwards to the base class, so both see one applied flag.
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
        /// The applied timestamp is stored only in the base class; this wrapper adds no logic.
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
