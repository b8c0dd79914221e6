/*
 * Adds a unique index on the installation and ID columns of the Firmwares table, so one
 * installation cannot hold two firmware rows with the same ID. ApplyUpdate checks the connection,
 * runs the CREATE INDEX synchronously and returns its result, with any exception turned into
 * false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00218:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        #region  AbstractDatabaseUpdatePluginBase Implementation
        
        
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Create the Index for the Firmwares table"; }
        }

        public override int SchemaVersion
        {
            get { return 218; }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 8, 12);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (Update00218)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // The table is written out as [dbo].[Firmwares] rather than taken from
                // GetDBTableName. With IGNORE_DUP_KEY OFF, inserting an existing pair fails with
                // an error instead of being skipped; for example, a second row with installation 1
                // and ID 7 is rejected. If the table already holds such a duplicate, creating the
                // index fails and this returns false.
                String strCommand = String.Format(@"CREATE UNIQUE NONCLUSTERED INDEX [Firmwares_IND_IDInstallation_ID] ON [dbo].[Firmwares] 
(
   [IDInstallation] ASC,
   [ID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();

                return task.Result;
            }
            catch(Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
