/*
 * Defines the step for schema version 11057, which creates a procedure that sets two lock values,
 * Lockings and LockingsSideB, on one Cylinders row picked by installation, system and ID. The
 * updater identifies the step through its cached ID and release date and applies it through a
 * blocking ApplyUpdate.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11057 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

    public override string Description => "CREATE PROCEDURE [cylinders].[SetLockings]";

    public override int SchemaVersion => 11057;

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
            // Unlike the single-column SetLockings procedures, both columns are written on every
            // call; a caller that passes only @Lockings = 4 also resets LockingsSideB to its
            // default of 16.
            const string script = "CREATE PROCEDURE [cylinders].[SetLockings]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n   @ID int = 0,\r\n   @Lockings tinyint = 16,\r\n    @LockingsSideB tinyint = 16\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   UPDATE Cylinders SET Lockings = @Lockings, LockingsSideB = @LockingsSideB\r\n   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, script);
            task.Wait();
            return task.Result;
        }
        catch
        {
            // Any exception, whether from the readiness check, the execution or Wait, is swallowed
            // and reported as false.
            return false;
        }
    }
}
