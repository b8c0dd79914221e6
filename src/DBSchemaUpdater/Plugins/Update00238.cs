/*
 * Adds a stored procedure that writes the three export-tracking columns of one Systems row, chosen
 * by installation and ID. ApplyUpdate checks the connection, sends one CREATE PROCEDURE batch
 * through DatabaseUtils.ExecuteNonQuery, blocks on the returned task and returns its boolean; any
 * exception becomes false. ID and ReleaseDateTime are computed on first read and cached in the two
 * backing fields.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

#region Using directives


#endregion

namespace DBSchemaUpdater.Plugins
{
    public class Update00238 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        // Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        // Properties
        public override Guid ID => _Guid = _Guid != default ? _Guid : Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Add the stored procedure  [systems].[SetSystemExportingInfo]";

        public override int SchemaVersion => 238;

        /// <summary>
        /// The default DateTime marks the field as not yet set, so the first read stores the
        /// constant in _ReleaseDateTime and later reads return it.
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime = _ReleaseDateTime != default ? _ReleaseDateTime : new DateTime(2014, 8, 12);

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // CREATE fails if a procedure of this name already exists. @CMX_DateTime and
                // @CMX_Version have no default, so callers must always pass them, while an omitted
                // username becomes an empty string.
                const string strCommand =
                    "CREATE PROCEDURE [systems].[SetSystemExportingInfo] \r\n   @IdInstallation int = 0,\r\n   @ID int = 0,\r\n   @CMX_Username char(50) = '',\r\n   @CMX_DateTime datetime2,\r\n    @CMX_Version int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE dbo.Systems SET \r\n      ExportingInfo_CMX_Username = @CMX_Username,\r\n      ExportingInfo_CMX_DateTime = @CMX_DateTime,\r\n        ExportingInfo_CMX_Version = @CMX_Version\r\n      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\nEND;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks until the command finishes, so Result is read only after completion;
                // a faulted task throws here and is caught below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }

        // Fields
        Guid _Guid;
        DateTime _ReleaseDateTime;
    }
}
