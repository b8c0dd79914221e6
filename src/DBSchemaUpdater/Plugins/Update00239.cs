/*
 * Replaces the [systems].[CreateSystem] stored procedure so new Systems rows also receive the
 * three ExportingInfo_CMX values, the same columns the procedure from update 238 writes later.
 * ApplyUpdate checks the connection, runs one batch through DatabaseUtils.ExecuteNonQuery, waits,
 * and returns the task's boolean, with any exception turned into false. The ID is computed from
 * the runtime type name and cached in _Guid, and ReleaseDateTime is cached the same way.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

#region Using directives


#endregion

namespace DBSchemaUpdater.Plugins
{
    public class Update00239 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        // Methods
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone carries the cached _Guid and
            // _ReleaseDateTime values and does not recompute them.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        // Properties
        public override Guid ID => _Guid = _Guid != default ? _Guid : Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Edit the stored procedure  [systems].[CreateSystem] to handle the Exporting information";

        public override int SchemaVersion => 239;

        public override DateTime ReleaseDateTime => _ReleaseDateTime = _ReleaseDateTime != default ? _ReleaseDateTime : new DateTime(2014, 8, 12);

        /// <summary>
        /// Returns true only when the connection check passes and the command's task yields true.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // ALTER PROCEDURE needs the procedure to exist already and replaces its whole
                // definition, so any later change must restate every parameter. The three export
                // parameters default to null, null and 0, so existing callers that omit them still
                // work: a call passing only @IdInstallation and @ID stores a null username and
                // date and version 0. The column list and the VALUES list pair up by position, so
                // an added column must go in the same place in both.
                string strCommand = "ALTER PROCEDURE [systems].[CreateSystem]\r\n   @IdInstallation int = 0,\r\n   @ID int = 0,\r\n   @SystemNo char(15) = null,\r\n   @Project char(100) = null,\r\n   @SystemType tinyint = null,\r\n   @Image varbinary(max) = null,\r\n   @Address1 char(50) = null,\r\n   @Address2 char(50) = null,\r\n   @City char(50) = null,\r\n   @ZipCode char(50) = null,\r\n   @State char(50) = null,\r\n   @Country char(50) = null,\r\n   @CaseNo char(50) = null,\r\n    @Notes Text= null,\r\n    @PrivateNotes Text= null,\r\n   @CreationProgramType tinyint = 1,\r\n   @CreationUsername char(15) = null,\r\n   @CreationDateTime smalldatetime = null,\r\n   @InUseBy int = null,\r\n   @InUseSince smalldatetime = null,\r\n   @InUse bit = 0,\r\n   @UpdatingInfoProgramType tinyint = 1,\r\n   @UpdatingInfoUsername char(50) = null, \r\n   @UpdatingInfoDateTime smalldatetime = null,\r\n   @UpdatingInfoVersion int = 0,\r\n   @ImportingInfoProgramType tinyint = 1,\r\n   @ImportingInfoUsername char(50) = null,\r\n   @ImportingInfoDateTime smalldatetime = null,\r\n    @ExportingInfo_CMX_Username char(50) = null,\r\n   @ExportingInfo_CMX_DateTime smalldatetime = null,\r\n    @ExportingInfo_CMX_Version int = 0,\r\n    @Lockings int = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, \r\n        PrivateNotes, CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, \r\n        UpdatingInfo_Username, UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,\r\n        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version)\r\n   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, \r\n        @PrivateNotes, @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, \r\n        @UpdatingInfoUsername, @UpdatingInfoDateTime,@UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,\r\n        @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version)\r\nEND;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any failure, including the AggregateException that Wait throws for a faulted
                // task, is reported only as false.
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }

        // Fields
        Guid _Guid;
        DateTime _ReleaseDateTime;
    }

}
