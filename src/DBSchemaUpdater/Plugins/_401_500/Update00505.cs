/*
 * Adds a non-null bit column PendingChangesToDCS, defaulting to 0, to the Systems table as schema
 * version 505. ApplyUpdate checks the connection first, then runs one ALTER TABLE statement, waits
 * for it and returns its bool result. Any exception becomes false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00505 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The default Guid marks the ID as not yet computed. It is then derived from the
                // full type name and cached for later reads.
                if (this._Guid == default(Guid))
                {
                    this._Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description => "Adding the field PendingChangesToDCS in the Systems table";

        public override int SchemaVersion => 505;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 11, 25);
                }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The table name comes from DatabaseUtils rather than being written literally.
                // Because the column is NOT NULL with a default, rows already in the table are
                // filled with 0.
                var SQLSentence =
                       $"ALTER TABLE {DatabaseUtils.GetDBTableName("Systems")} ADD PendingChangesToDCS Bit NOT NULL Default 0;";

                var result = DatabaseUtils.ExecuteNonQuery(connection, SQLSentence);
                // Blocking on the task lets a failure surface here as an exception, which the
                // catch below turns into false.
                result.Wait();
                return result.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
