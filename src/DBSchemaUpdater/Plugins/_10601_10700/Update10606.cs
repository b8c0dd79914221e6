/*
 * Rebuilds the ElectronicKeys index ElectronicKey_IND_IDInstallation_IDSystem_ID as a unique
 * clustered index and adds the Deleted column to its key. The members follow the same pattern as
 * the other updates here: an ID built on first use, a fixed version and release date, and an
 * ApplyUpdate that sends one script and waits for it.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10606 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    // The ID comes from the namespace-qualified class name, so each plugin class
                    // gets its own input.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "Change index  [ElectronicKey_IND_IDInstallation_IDSystem_ID] on [ElectronicKeys] to CLUSTERED and include deleted ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10606;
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

                // The index is dropped and then created again under the same name in one script. A
                // table can have only one clustered index, so this step fails if another clustered
                // index already exists on ElectronicKeys. With Deleted in the unique key, two rows
                // that share IDInstallation, IDSystem and ID are allowed only when their Deleted
                // values differ.
                string sql = @" DROP INDEX [ElectronicKey_IND_IDInstallation_IDSystem_ID] ON [dbo].[ElectronicKeys] ;
CREATE UNIQUE CLUSTERED INDEX [ElectronicKey_IND_IDInstallation_IDSystem_ID] ON [dbo].[ElectronicKeys]
(
   [IDInstallation] ASC,
   [IDSystem] ASC,
   [ID] ASC,
   [Deleted] ASC
) ;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks until the script finishes. An exception raised here is caught below and
                // reported as false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
