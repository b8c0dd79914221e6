/*
 * Fills the three export-tracking columns of every existing Systems row with placeholder values:
 * an empty username, version 0 and a fixed early date. It runs as a single UPDATE through
 * DatabaseUtils.ExecuteNonQuery, waits for it, and returns its boolean, with exceptions mapped to
 * false.
 */
using Interfaces.Entities.AdminTool;
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

#region Using directives


#endregion

namespace DBSchemaUpdater.Plugins
{
    public class Update00240 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        // Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        // Properties
        public override Guid ID => _Guid = _Guid != default ? _Guid : Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

        public override string Description => "Set Default values for the Exporting Info of the systems table";

        public override int SchemaVersion => 240;

        public override DateTime ReleaseDateTime => _ReleaseDateTime = _ReleaseDateTime != default ? _ReleaseDateTime : new DateTime(2014, 8, 12);

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // The table name is resolved by DatabaseUtils.GetDBTableName, which is why this is
                // an interpolated string and not a const. With no WHERE clause the UPDATE touches
                // every row, including any already written through the export procedures.
                string strCommand =
                    $"UPDATE {DatabaseUtils.GetDBTableName("Systems")} SET ExportingInfo_CMX_Username = '', ExportingInfo_CMX_Version = 0, ExportingInfo_CMX_DateTime = '1900/01/01';";
                var task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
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
