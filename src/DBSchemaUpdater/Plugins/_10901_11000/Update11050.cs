/*
 * Defines the step for schema version 11050, which creates a stored procedure that writes one bit
 * flag into the Configuration table. An updater reads ID, SchemaVersion and ReleaseDateTime to
 * identify the step, then passes a connection to ApplyUpdate, which runs the script synchronously
 * and reduces every outcome to a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11050 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
{
    private Guid _Guid;
    private DateTime _ReleaseDateTime;

    public override Guid ID
    {
        get
        {
            // Computed once from the type's full name, namespace included, then cached; renaming
            // or moving the class changes that input.
            if (_Guid == default)
                _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
        }
    }

    public override string Description => "CREATE PROCEDURE [configuration].[SetEmailsHasBeenSent]";

    public override int SchemaVersion => 11050;

    public override DateTime ReleaseDateTime
    {
        get
        {
            if (_ReleaseDateTime == default)
                _ReleaseDateTime = new DateTime(2016, 6, 9);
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
            // The UPDATE has no WHERE clause, so every Configuration row gets the same value;
            // calling the procedure with no argument writes 0.
            const string script = "CREATE PROCEDURE [configuration].[SetEmailsHasBeenSent]\r\n@EmailsHasBeenSent bit = 0\r\n   AS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE Configuration SET EmailsHasBeenSent = @EmailsHasBeenSent;\r\nEND;";
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, script);
            task.Wait();
            return task.Result;
        }
        catch
        {
            // Any exception, including one raised by Wait, ends here, so callers cannot tell a
            // failed script from a thrown error.
            return false;
        }
    }
}
