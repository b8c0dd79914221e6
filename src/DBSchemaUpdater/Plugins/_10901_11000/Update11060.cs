/*
 * Defines the step for schema version 11060, which creates [systems].[SetSystemExportingStatus], a
 * narrower procedure that writes only the export status and result code of one Systems row. Its
 * call path matches the other plugins: cached identity, then a blocking ApplyUpdate that returns
 * false on any failure.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11060 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

    public override string Description => "CREATE PROCEDURE [systems].[SetSystemExportingStatus]";

    public override int SchemaVersion => 11060;

    public override DateTime ReleaseDateTime
    {
        get
        {
            if (_ReleaseDateTime == default)
                _ReleaseDateTime = new DateTime(2016, 6, 13);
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
            // The verbatim string keeps its line breaks as written. The username, date and version
            // columns are left as they are, so a caller can record a status change without
            // repeating the export details; omitted arguments write 0 to both columns.
            const string script = @"CREATE PROCEDURE [systems].[SetSystemExportingStatus] 
   @IdInstallation int = 0,
   @ID int = 0,
    @ExportingInfo_CMX_Status tinyint = 0,
    @ExportingInfo_CMX_ResultCode int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Systems SET 
        ExportingInfo_CMX_Status = @ExportingInfo_CMX_Status,
        ExportingInfo_CMX_ResultCode = @ExportingInfo_CMX_ResultCode
      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;";
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, script);
            task.Wait();
            // Result is read only after Wait, so the task is already complete and this does not
            // block again.
            return task.Result;
        }
        catch
        {
            return false;
        }
    }
}
