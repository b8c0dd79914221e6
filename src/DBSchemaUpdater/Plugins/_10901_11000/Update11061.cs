/*
 * Defines the step for schema version 11061, which changes two client-version columns of the
 * Configuration table to fixed-length char(14) declared not null. ApplyUpdate sends both ALTER
 * statements in one script and returns the result as a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11061 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

    public override string Description => "ALTER TABLE Configuration to change lenght of CLIQExpressRequiredClientVersion and CLIQFactoryRequiredClientVersion";

    public override int SchemaVersion => 11061;

    public override DateTime ReleaseDateTime
    {
        get
        {
            if (_ReleaseDateTime == default)
                _ReleaseDateTime = new DateTime(2016, 6, 14);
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
            // Both statements go in one batch. The change fails if any row holds NULL or a value
            // longer than 14 characters in either column; shorter values are padded with spaces,
            // so '1.2.3' is stored followed by nine spaces.
            const string script = @"ALTER TABLE Configuration ALTER COLUMN CLIQExpressRequiredClientVersion char(14) not null; 
            ALTER TABLE Configuration ALTER COLUMN CLIQFactoryRequiredClientVersion char(14) not null;";
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, script);
            task.Wait();
            return task.Result;
        }
        catch
        {
            // A failed ALTER reaches here as an exception from Wait and is reported as false.
            return false;
        }
    }
}
