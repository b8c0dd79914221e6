/*
 * Schema update plugin for version 689 that creates
 * [customers].[GetCustomerByIDWithoutInstallation], a procedure returning every column of the
 * customers table for one ID with no installation filter. ID and release date are computed lazily
 * and cached as in the other plugins. ApplyUpdate returns false when the connection is not ready
 * or when any step throws.
 */
using System;


namespace DBSchemaUpdater.Plugins._601_700
{
   public class Update00689 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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

      public override string Description { get { return @"CREATE PROCEDURE [customers].[GetCustomerByIDWithoutInstallation]"; } }

      public override int SchemaVersion { get { return 689; } }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 4, 23);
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
            // {0} is replaced with GetDBTableName("Customers"). @ID defaults to 0, so calling the
            // procedure without it looks up ID 0. SQL Server rejects CREATE PROCEDURE when the
            // procedure already exists, so a second run does not succeed.
            sqlCommand = string.Format(@"CREATE PROCEDURE [customers].[GetCustomerByIDWithoutInstallation]   
    @ID int = 0
    AS
   SET NOCOUNT ON;
    SELECT * FROM {0} WHERE ID = @ID;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Customers"));
            // Blocks on the command; its boolean result becomes the plugin's result.
            var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            task.Wait();
            return task.Result;
            }
            catch { return false; }
        }



   }
}
