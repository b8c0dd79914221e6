/*
 * Defines the step for schema version 11058, whose script creates
 * [electronicKeys].[SetElectronicKeyDSTInformation], a procedure that stores start and end DST
 * times on one ElectronicKeys row and hands back the row's new record version. ApplyUpdate checks
 * the connection, runs the script synchronously and returns its result, with any exception mapped
 * to false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11058 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

    public override int SchemaVersion => 11058;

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
            // The UPDATE raises RecordVersion by one and its OUTPUT clause captures the new value
            // into @TempTable, from which @NewRecordVersion is read; a row at version 7 comes back
            // as 8. If no row matches, the table stays empty and @NewRecordVersion is not
            // assigned. None of the parameters has a default, so callers must pass all six.
            const string script = "CREATE PROCEDURE [electronicKeys].[SetElectronicKeyDSTInformation]   \r\n    @IDInstallation int,\r\n    @IDSystem int,\r\n   @IDKey int,\r\n   @StartDST SmallDateTime,\r\n    @EndDST SmallDateTime,    \r\n    @NewRecordVersion int OUTPUT\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n\r\n    DECLARE @TempTable TABLE (RecordVersion int)\r\n\r\n   UPDATE ElectronicKeys \r\n        SET StartDST = @StartDST,\r\n                EndDST = @EndDST,   \r\n                RecordVersion = RecordVersion + 1             \r\n        OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n       WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKey) \r\n\r\n    SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable    \r\n\r\nEND;";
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
