/*
 * Schema update 308: it creates the brandingCodes database schema, owned by dbo. The ID is
 * computed lazily from the type name, and the version and release date are fixed. ApplyUpdate
 * checks the connection, runs the single statement synchronously, and returns the outcome as a
 * bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00308 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // The ID is derived from the runtime type name the first time it is read, then
                    // cached.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override String Description
        {
            get
            {
                return "Create schema [brandingCodes]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 308;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 10, 3);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // The shallow copy carries over the ID and the release date that are already cached.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false without touching the
                // database.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The string needs no formatting, so it is passed as is. CREATE SCHEMA must be the
                // only statement in its batch, which holds because it is the whole command. SQL
                // Server refuses to create a schema that already exists, so this step succeeds
                // once.
                String sqlString = "CREATE SCHEMA [brandingCodes] AUTHORIZATION [dbo];";
                System.Threading.Tasks.Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlString);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, including a failure caught by the wait, ends as false.
                return false;
            }
        }
    }
}
