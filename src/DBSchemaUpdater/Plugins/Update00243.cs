/*
 * Redefines [firmwares].[UpdateFirmware] so updates to a Firmwares row also write the four feature
 * columns added in update 241, matching the CreateFirmware change in update 242. ApplyUpdate
 * checks the connection, runs the ALTER batch through DatabaseUtils.ExecuteNonQuery, waits, and
 * returns the task's boolean, turning any exception into false.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

#region Using directives


#endregion

namespace DBSchemaUpdater.Plugins
{
    public class Update00243 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        // Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        // Properties
        public override Guid ID => _Guid = _Guid != default ? _Guid : Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Modify the [firmwares].[UpdateFirmware] for adding new features";

        public override int SchemaVersion => 243;

        public override DateTime ReleaseDateTime => _ReleaseDateTime = _ReleaseDateTime != default ? _ReleaseDateTime : new DateTime(2014, 8, 13);

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // The row is found by installation and ID, and those same two parameters are also
                // assigned in the SET list, so the key is written back unchanged: with
                // @IDInstallation 1 and @ID 5 the row (1, 5) is updated and keeps 1 and 5. If no
                // row matches, nothing changes and no error is raised. Every column is
                // overwritten, so callers must pass the current values of fields they mean to
                // keep, and none of the 21 parameters is optional.
                string strCommand = "ALTER PROCEDURE [firmwares].[UpdateFirmware]\r\n   @IDInstallation int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Notes text,\r\n    @ASICType tinyint,    \r\n   @FirmwareType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename char(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username char(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int,\r\n    @Features_SupportRemotePDAlternativeFCodes Bit,\r\n    @Features_SupportSMB bit,\r\n    @Features_Unreleased bit,\r\n    @Features_SupportSequenceLock bit,\r\n    @Features_SupportDelayLockOptions bit\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE dbo.Firmwares SET \r\n      IDInstallation = @IDInstallation,\r\n      ID = @ID,\r\n      ASICType = @ASICType,\r\n      FirmwareType = @FirmwareType,\r\n      Name = @Name,\r\n      Notes = @Notes,\r\n      Filename = @Filename,\r\n      Deleted = @Deleted,\r\n      Active = @Active,\r\n      Assigned = @Assigned,\r\n      CreationInfo_Mode = @CreationInfo_Mode,\r\n      CreationInfo_Username = @CreationInfo_Username,\r\n      CreationInfo_DateTime = @CreationInfo_DateTime,\r\n      Version_Major = @Version_Major,\r\n      Version_Minor = @Version_Minor,\r\n      Version_Stamp = @Version_Stamp,\r\n      Features_SupportRemotePDAlternativeFCodes = @Features_SupportRemotePDAlternativeFCodes ,\r\n      Features_SupportSMB = @Features_SupportSMB,\r\n      Features_Unreleased = @Features_Unreleased,\r\n      Features_SupportSequenceLock =@Features_SupportSequenceLock,\r\n      Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions\r\n WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\nEND;";




                var task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait makes the method synchronous, so Result is read only after the task has
                // completed.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // The caller gets no detail about why the update failed, only false.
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
