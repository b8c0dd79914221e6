/*
 * Defines the step for schema version 11062, which redefines
 * [configuration].[SetRequiredClientVersionInformation] so its two version parameters are
 * char(14), matching the column width set by the schema-version 11061 step. ApplyUpdate runs the
 * ALTER script over a ready connection, blocks until it completes and converts any error into
 * false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11062 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

    public override string Description => "ALTER [configuration].[SetRequiredClientVersionInformation] to change lenght of CLIQExpressRequiredClientVersion and CLIQFactoryRequiredClientVersion";

    public override int SchemaVersion => 11062;

    public override DateTime ReleaseDateTime
    {
        get
        {
            if (_ReleaseDateTime == default)
                _ReleaseDateTime = new DateTime(2016, 6, 14);
            return _ReleaseDateTime;
        }
    }

    /// <summary>
    /// The clone is shallow, so it copies the cached ID and release date along with this instance's
    /// other fields.
    /// </summary>
    public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

    /// <summary>
    /// Forwards to the inherited Applied so the interface and the base class see one flag.
    /// </summary>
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
            // The UPDATE has no WHERE clause, so every Configuration row receives the values. The
            // message and URL parameters default to NULL, so a call that passes only the two
            // version strings clears any stored messages and URLs. The two version parameters have
            // no default and must always be supplied.
            const string script = "ALTER PROCEDURE [configuration].[SetRequiredClientVersionInformation]\r\n   @CLIQExpressRequiredClientVersion char(14),  \r\n    @CLIQFactoryRequiredClientVersion char(14),\r\n   @CLIQExpressRequiredClientVersionControllerMessage nvarchar(2000) = NULL,\r\n    @CLIQFactoryRequiredClientVersionControllerMessage nvarchar(2000) = NULL,\r\n    @CLIQExpressRequiredClientVersionURL nvarchar(200) = NULL,\r\n    @CLIQFactoryRequiredClientVersionURL nvarchar(200) = NULL\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n\r\n    UPDATE Configuration SET\r\n        CLIQExpressRequiredClientVersion = @CLIQExpressRequiredClientVersion,\r\n        CLIQFactoryRequiredClientVersion = @CLIQFactoryRequiredClientVersion,\r\n        CLIQExpressRequiredClientVersionControllerMessage = @CLIQExpressRequiredClientVersionControllerMessage,\r\n        CLIQFactoryRequiredClientVersionControllerMessage = @CLIQFactoryRequiredClientVersionControllerMessage,\r\n        CLIQExpressRequiredClientVersionURL = @CLIQExpressRequiredClientVersionURL,\r\n        CLIQFactoryRequiredClientVersionURL = @CLIQFactoryRequiredClientVersionURL\r\nEND;";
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
