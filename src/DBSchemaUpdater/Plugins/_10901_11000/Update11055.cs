/*
 * Defines the step for schema version 11055, which creates a procedure that writes the Lockings
 * value into one ElectronicKeys row matched on installation, system and ID. ApplyUpdate runs the
 * creation script once over the given connection and returns the script's result as a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11055 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
{
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
        get
        {
            if (_Guid == default)
                _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
        }
    }

    public override string Description => "CREATE PROCEDURE [electronicKeys].[SetLockings]";

    public override int SchemaVersion => 11055;

    public override DateTime ReleaseDateTime
    {
        get
        {
            // The release date is built on first read and cached; the check works because a fresh
            // field holds DateTime's default value.
            if (_ReleaseDateTime == default)
                _ReleaseDateTime = new DateTime(2016, 6, 10);
            return _ReleaseDateTime;
        }
    }

    public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

    bool IDatabaseUpdatePlugin.Applied
    {
        get => Applied;
        set => Applied = value;
    }

    DateTime IDatabaseUpdatePlugin.AppliedDateTime
    {
        get => AppliedDateTime;
        set => AppliedDateTime = value;
    }

    public override bool ApplyUpdate(object connection)
    {
        try
        {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                return false;
            // The server rejects CREATE PROCEDURE when the procedure already exists, so running
            // this step a second time against the same database does not recreate it.
            const string script = "CREATE PROCEDURE [electronicKeys].[SetLockings]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n   @ID int = 0,\r\n   @Lockings tinyint = 16\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   UPDATE ElectronicKeys SET Lockings = @Lockings \r\n   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, script);
            // Wait blocks the calling thread until the script finishes, keeping ApplyUpdate
            // synchronous for the updater.
            task.Wait();
            return task.Result;
        }
        catch
        {
            return false;
        }
    }
}
