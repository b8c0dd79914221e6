/*
 * Defines the step for schema version 11054, which creates a procedure that sets the Lockings
 * value on one MechanicalPositions row keyed by installation, system and ID. It follows the same
 * call path as the other plugins: identity properties first, then a blocking ApplyUpdate returning
 * a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11054 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

    public override string Description => "CREATE PROCEDURE [mechanicalPositions].[SetLockings]";

    public override int SchemaVersion => 11054;

    public override DateTime ReleaseDateTime
    {
        get
        {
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

    /// <summary>
    /// Forwards to the inherited AppliedDateTime so interface callers and the base class read and
    /// write the same value.
    /// </summary>
    DateTime IDatabaseUpdatePlugin.AppliedDateTime
    {
        get => AppliedDateTime;
        set => AppliedDateTime = value;
    }

    public override bool ApplyUpdate(object connection)
    {
        try
        {
            // An unready connection ends the step with false before any SQL is sent.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                return false;
            // Lockings is tinyint, so a value outside 0 to 255 fails when the procedure is called;
            // a call that names no row updates only rows whose three keys are all 0.
            const string script = "CREATE PROCEDURE [mechanicalPositions].[SetLockings]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n   @ID int = 0,\r\n   @Lockings tinyint = 16\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   UPDATE MechanicalPositions SET Lockings = @Lockings \r\n   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";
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
