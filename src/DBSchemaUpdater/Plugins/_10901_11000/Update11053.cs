/*
 * Defines the step for schema version 11053, which creates a procedure that sets the Lockings byte
 * on one KeyGroups row picked by installation, system and ID. ApplyUpdate checks the connection
 * first, then runs the script and blocks until it finishes, returning false on any failure.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11053 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

    public override string Description => "CREATE PROCEDURE [keyGroups].[SetLockings]";

    public override int SchemaVersion => 11053;

    public override DateTime ReleaseDateTime
    {
        get
        {
            if (_ReleaseDateTime == default)
                _ReleaseDateTime = new DateTime(2016, 6, 10);
            return _ReleaseDateTime;
        }
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy, so a clone carries the cached _Guid and
    /// _ReleaseDateTime if they were already read.
    /// </summary>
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
            // Omitted arguments default to 0 for the keys and 16 for Lockings; for example, EXEC
            // [keyGroups].[SetLockings] 1, 2, 3 sets Lockings to 16 on the row with installation
            // 1, system 2 and ID 3. NOCOUNT OFF lets the caller see the affected row count.
            const string script = "CREATE PROCEDURE [keyGroups].[SetLockings]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n   @ID int = 0,\r\n   @Lockings tinyint = 16\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   UPDATE KeyGroups SET Lockings = @Lockings \r\n   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, script);
            task.Wait();
            return task.Result;
        }
        catch
        {
            return false;
        }
    }
}
