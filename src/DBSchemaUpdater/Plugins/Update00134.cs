/*
 * Rewrites [remotePDs].[CreateRemotePD] as schema version 134 so its insert into RemotePDs carries
 * the char(20) serial number and the Label column that version 133 added. The whole procedure
 * definition is one string, sent as a single batch through DatabaseUtils.ExecuteNonQuery. The
 * method waits for the task and reports its Boolean result, or false if the connection is not
 * ready or anything throws.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00134 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Properties
        public override Guid ID { get { if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return this._Guid; } }
        public override string Description { get => "Change the Stored PRocedure [remotePDs].[CreateRemotePD] to change the SerialNumber and include Label"; }
        public override int SchemaVersion { get => 134; }
        public override DateTime ReleaseDateTime { get { if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 7, 29); } return this._ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion
        /// <summary>
        /// Returns true only when the task from ExecuteNonQuery completes with true. A failed
        /// readiness check, a false result and any exception all give false, so the caller cannot
        /// tell these apart.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // ALTER PROCEDURE replaces the full definition, so every parameter is restated,
                // not only the new ones. Callers may omit parameters that have defaults: leaving
                // out @Lockings and @Label inserts 16 and NULL. @ProgrammingInfo_MACAddress and
                // the other parameters without a default must be supplied, or SQL Server rejects
                // the call. VALUES pairs with the column list by position, not by name
                // (IDElectronicProductAssigned precedes ProgrammingInfo_MACAddress in both), so
                // any edit to one list needs the same edit at the same place in the other.
                string query = $"ALTER PROCEDURE [remotePDs].[CreateRemotePD]\r\n" +
                               $"    @IDInstallation int,\r\n" +
                               $"   @IDSystem int,\r\n" +
                               $"   @ID int,\r\n" +
                               $"   @Name varchar(100), \r\n" +
                               $"    @Marking char(25), \r\n" +
                               $"   @Notes Text,\r\n" +
                               $"   @RemotePDType tinyint,    \r\n" +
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
                               $"    @ProgrammingInfo_SerialNumber char(20) = null,\r\n" +
                               $"    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n" +
                               $"    @ProgrammingInfo_MACAddress char(12),\r\n" +
                               $"    @ProgrammingInfo_AlternativeFCodesUsed bit = 0,\r\n" +
                               $"    @IDElectronicProductAssigned int = 0,\r\n" +
                               $"    @Label char(25) = null\r\n" +
                               $"AS     \r\n" +
                               $"BEGIN\r\n" +
                               $"    SET NOCOUNT ON;\r\n" +
                               $"    INSERT INTO RemotePDs (IDInstallation, IDSystem, ID, Name, Marking, Notes, RemotePDType, Deleted, Pickmarked, \r\n" +
                               $"        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,\r\n" +
                               $"        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_MACAddress, ProgrammingInfo_AlternativeFCodesUsed, Label)\r\n" +
                               $"   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @Notes, @RemotePDType, @Deleted, @Pickmarked, \r\n" +
                               $"        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,\r\n" +
                               $"        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_MACAddress, @ProgrammingInfo_AlternativeFCodesUsed, @Label)\r\n" +
                               $"END;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }

        /// <summary>
        /// The copy is shallow, but the two fields declared here are value types, so the clone's
        /// cached ID and release date are independent copies.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
    }
}
