/*
 * Defines the step for schema version 11059, which replaces the body of
 * [systems].[SetSystemExportingInfo] so it writes the ExportingInfo_CMX_* user, time, version,
 * status and result code into one Systems row chosen by installation and ID. ApplyUpdate runs the
 * ALTER script over a ready connection, waits for it and reports the outcome as a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000;

public class Update11059 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

    public override string Description => "ALTER PROCEDURE [systems].[SetSystemExportingInfo]";

    public override int SchemaVersion => 11059;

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
            // The check runs inside the try, so an exception it throws also becomes false.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                return false;
            // ALTER is rejected by the server if the procedure does not exist yet. @CMX_DateTime
            // and @CMX_Version have no defaults and must be passed; @CMX_Username is char(50), so
            // a shorter name arrives right-padded with spaces to 50 characters.
            const string script = "ALTER PROCEDURE [systems].[SetSystemExportingInfo] \r\n   @IdInstallation int = 0,\r\n   @ID int = 0,\r\n   @CMX_Username char(50) = '',\r\n   @CMX_DateTime datetime2,\r\n    @CMX_Version int,\r\n    @ExportingInfo_CMX_Status tinyint = 0,\r\n    @ExportingInfo_CMX_ResultCode int = 0\r\nAS\r\nBEGIN\r\n   SET NOCOUNT OFF;\r\n   UPDATE dbo.Systems SET \r\n      ExportingInfo_CMX_Username = @CMX_Username,\r\n      ExportingInfo_CMX_DateTime = @CMX_DateTime,\r\n        ExportingInfo_CMX_Version = @CMX_Version,\r\n        ExportingInfo_CMX_Status = @ExportingInfo_CMX_Status,\r\n        ExportingInfo_CMX_ResultCode = @ExportingInfo_CMX_ResultCode\r\n      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\nEND;";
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
