/*
 * Rebuilds the CKeys index CKey_IND_IDInstallation_IDSystem_CKeyType_ID as a clustered index on
 * IDInstallation, IDSystem, CKeyType, ID and Deleted. Like the other plugins, it exposes a fixed
 * version, description and release date, an ID derived from its type name, and an ApplyUpdate that
 * blocks on one script.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10608 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "Change index [CKey_IND_IDInstallation_IDSystem_CKeyType_ID] on [CKeys] to CLUSTERED and include deleted ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10608;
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
            // Shallow copy: cached fields are duplicated by value into the new object.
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

                // Unlike the ElectronicKeys and Cylinders rebuilds, this index is not UNIQUE, so
                // duplicate key combinations are still accepted. Clustering it orders the CKeys
                // rows by this five-column key. The step fails if CKeys already has a different
                // clustered index.
                string sql = @" DROP INDEX [CKey_IND_IDInstallation_IDSystem_CKeyType_ID] ON [dbo].[CKeys] ;
CREATE CLUSTERED INDEX [CKey_IND_IDInstallation_IDSystem_CKeyType_ID] ON [dbo].[CKeys]
(
   [IDInstallation] ASC,
   [IDSystem] ASC,
   [CKeyType] ASC,
   [ID] ASC,
   [Deleted] ASC
) ;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // The call blocks until the task completes, and its bool becomes the method's
                // result.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Failures are swallowed and reported only as false.
                return false;
            }
        }
    }
}
