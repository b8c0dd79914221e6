/*
 * Rebuilds the Cylinders index Cylinders_IND_IDInstallation_IDSystem_ID as a unique clustered
 * index whose key ends with the Deleted column. ApplyUpdate returns false on a connection that is
 * not ready; otherwise it runs the drop-and-create script synchronously and returns the task's
 * bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10607 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    // The ID is computed once, from the full type name, and stored in _Guid for
                    // later reads.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "Change index [Cylinders_IND_IDInstallation_IDSystem_ID] on [Cylinders] to CLUSTERED and include deleted ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10607;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015,02,15);
                }

                return _ReleaseDateTime;
            }
        }
      
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
      
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The DROP must succeed first, because the new index reuses the name. Making the
                // index clustered fails if Cylinders already has a different clustered index,
                // since a table allows only one. The uniqueness now covers IDInstallation,
                // IDSystem, ID and Deleted together, so rows with the same three IDs can coexist
                // only if Deleted differs.
                string sql = @" DROP INDEX [Cylinders_IND_IDInstallation_IDSystem_ID] ON [dbo].[Cylinders] ;
CREATE UNIQUE CLUSTERED INDEX [Cylinders_IND_IDInstallation_IDSystem_ID] ON [dbo].[Cylinders]
(
   [IDInstallation] ASC,
   [IDSystem] ASC,
   [ID] ASC,
   [Deleted] ASC
) ;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Every exception, from the script or from Wait, is reported as false.
                return false;
            }
        }
    }
}
