/*
 * Defines the step for schema version 11056, which creates a procedure that updates Lockings on
 * one CKeys row selected by installation, system and ID. The plugin's identity and release date
 * are cached lazily, and ApplyUpdate runs the script and turns errors into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11056 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
{
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
        get
        {
            // _Guid starts at its default, so the first read builds the ID from the full type name
            // and later reads reuse the stored value.
            if (_Guid == default)
                _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
        }
    }

    public override string Description => "CREATE PROCEDURE [cKeys].[SetLockings]";

    public override int SchemaVersion => 11056;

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
            // Only rows matching all three key parameters change; with SET NOCOUNT OFF the count
            // of changed rows goes back to the caller, and omitted keys default to 0 rather than
            // widening the match.
            const string script = "CREATE PROCEDURE [cKeys].[SetLockings]\r\n   @IDInstallation int = 0,\r\n   @IDSystem int = 0,\r\n   @ID int = 0,\r\n   @Lockings tinyint = 16\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   UPDATE CKeys SET Lockings = @Lockings \r\n   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)\r\nEND;";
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
