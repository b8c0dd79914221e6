/*
 * Schema update plugin for version 693 that adds a LockingsSideB tinyint column to the cylinders
 * table. ID and release date are computed on first read and cached. ApplyUpdate checks the
 * connection, runs a single ALTER TABLE and blocks for its boolean result; a connection that is
 * not ready, or any exception, yields false.
 */
using System;

namespace DBSchemaUpdater.Plugins._601_700
{
   public class Update00693 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
#pragma warning disable
      private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

      public override string Description { get { return "Add Field LockingsSideB to the cylinder Table"; } }

      public override int SchemaVersion { get { return 693; } }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 4, 24);
                }
                return _ReleaseDateTime;
            }
        }
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() { return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        #pragma warning restore

        public override bool ApplyUpdate(Object connection)
        {
                try
                { 
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
               return false;
                }
            string sqlCommand;
            // NOT NULL together with DEFAULT 0 lets the column be added to a table that already
            // has rows, and those rows receive 0. A second run is rejected because the column
            // already exists.
            sqlCommand = string.Format(@"ALTER TABLE {0} ADD LockingsSideB TinyInt NOT NULL DEFAULT 0;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Cylinders"));
            // Blocks until the command completes and returns its success flag.
            var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            task.Wait();
            return task.Result;
         }
            catch { return false; }
        }
   }
}
