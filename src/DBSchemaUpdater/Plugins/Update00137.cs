/*
 * Rewrites [electronicKeys].[CreateElectronicKey] as schema version 137 so its insert into
 * ElectronicKeys also fills the sixteen programming columns that version 136 added. The procedure
 * definition is built as one string and sent as a single batch through
 * DatabaseUtils.ExecuteNonQuery after the readiness check. The method blocks on the task and
 * returns its Boolean result, or false on any exception. ID, description, version and release date
 * are fixed for the class, and ID and release date are cached on first read.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00137 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Properties
        /// <summary>
        /// Guid.Empty marks the field as not yet computed, so if GuidUtils.Create returned
        /// Guid.Empty the value would be recomputed on every read.
        /// </summary>
        public override Guid ID { get { if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return this._Guid; } }
        public override string Description { get => "Add some programming fields to the electronic keys stored procedure CreateKey"; }
        public override int SchemaVersion { get => 137; }
        public override DateTime ReleaseDateTime { get { if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 7, 29); } return this._ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        /// <summary>
        /// Forwarding to the base class keeps the interface view of AppliedDateTime and the base
        /// property in step.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the check fails nothing is sent, and the method returns false, the same
                // value a failed execution gives.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // ALTER PROCEDURE replaces the whole definition, so the 23 earlier parameters are
                // restated alongside the 16 new ones. Among the new ones, only
                // @ProgrammingInfo_Hardware_BoardDateStamp and @ProgrammingInfo_Wafer_Sort have
                // defaults, both equal to the default of @ProgrammingInfo_DateTime. Every caller
                // must pass the other 14, or SQL Server rejects the call for a missing parameter.
                // @ProgrammingInfo_SerialNumber is an int here, defaulting to 0.
                string query = $"ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]\r\n" +
                            $"    @IDInstallation int,\r\n" +
                            $"   @IDSystem int,\r\n" +
                            $"    @IDMechanicalPosition int,\r\n" +
                            $"    @IDKeyGroup int,\r\n" +
                            $"   @ID int,\r\n" +
                            $"   @Name varchar(100), \r\n" +
                            $"    @Marking char(25), \r\n" +
                            $"    @AlternativeMarking char(25), \r\n" +
                            $"   @Notes Text,\r\n" +
                            $"   @ElectronicKeyType tinyint,    \r\n" +
                            $"    @Deleted bit,\r\n" +
                            $"    @Pickmarked bit,    \r\n" +
                            $"    @CLIQIdentity_Group int,\r\n" +
                            $"    @CLIQIdentity_ID int,    \r\n" +
                            $"    @PublicID1 int,\r\n" +
                            $"    @PublicID2 int,\r\n" +
                            $"    @PublicID3 int,\r\n" +
                            $"    @Lockings tinyint = 16,\r\n" +
                            $"    @ProgrammingInfo_Mode tinyint = 1,\r\n" +
                            $"    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',\r\n" +
                            $"    @ProgrammingInfo_SerialNumber int = 0,\r\n" +
                            $"    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n" +
                            $"    @IDElectronicProductAssigned int = 0,\r\n" +
                            $"    @ProgrammingInfo_Hardware_CompVersion int,\r\n" +
                            $"    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',\r\n" +
                            $"    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',\r\n" +
                            $"    @ProgrammingInfo_Wafer_Lot char(6),\r\n" +
                            $"    @ProgrammingInfo_Wafer_Number int,\r\n" +
                            $"    @ProgrammingInfo_Wafer_CoordinateX int,\r\n" +
                            $"    @ProgrammingInfo_Wafer_CoordinateY int,\r\n" +
                            $"    @ProgrammingInfo_Options_AA varbinary(8),\r\n" +
                            $"    @ProgrammingInfo_Options_C varbinary(8),\r\n" +
                            $"    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,\r\n" +
                            $"    @ProgrammingInfo_Firmware_BoardFCode tinyint,\r\n" +
                            $"    @ProgrammingInfo_Firmware_BoardAACode tinyint,  \r\n" +
                            $"    @ProgrammingInfo_Firmware_BoardFlavorCode int,\r\n" +
                            $"    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,\r\n" +
                            $"    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,\r\n" +
                            $"    @ProgrammingInfo_Firmware_BoardStamp int\r\n" +
                            $"AS     \r\n" +
                            $"BEGIN\r\n" +
                            $"    SET NOCOUNT ON;\r\n" +
                            $"    INSERT INTO ElectronicKeys (IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, ID, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted, Pickmarked, \r\n" +
                            $"        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,\r\n" +
                            $"        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
                            $"        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,\r\n" +
                            $"        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
                            $"        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp)\r\n" +
                            $"   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted, @Pickmarked, \r\n" +
                            $"        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,\r\n" +
                            $"        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
                            $"        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,\r\n" +
                            $"        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
                            $"        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp)\r\n" +
                            $"END;";
                // Wait rethrows a faulted task's exception wrapped in an AggregateException, and
                // the catch below turns that, like any other exception, into false.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }
        /// <summary>
        /// MemberwiseClone copies every field, so the clone starts with this instance's cached ID
        /// and release date and whatever Applied state the base class keeps in fields.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
    }
}
