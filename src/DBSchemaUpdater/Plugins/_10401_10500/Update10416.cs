/*
 * Defines a schema update step that drops the stored procedure [users].[setUserByID]. Like the
 * other plugins, it lazily caches a type-derived GUID and a release date, reports SchemaVersion
 * 10416, and runs one batch synchronously in ApplyUpdate.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    public class Update10416 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public Update10416() : base() { }
        private Guid _Guid = new Guid();
        /// <summary>
        /// The ID is computed once from this class's full type name and stored in _Guid, whose
        /// initial value equals default(Guid).
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description
        {
            get
            {
                return "Drop procedure [users].[setUserById] obsolete. New one is CreateNewUser";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10416;
            }
        }

        private DateTime _ReleaseDateTime = new DateTime();
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2015,12,22); } return _ReleaseDateTime; } }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, false is returned before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // DROP PROCEDURE raises an error when the procedure does not exist. If that error
                // reaches this method as an exception, the catch returns false.
                string query = @"DROP PROCEDURE [users].[setUserByID]  ;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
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
