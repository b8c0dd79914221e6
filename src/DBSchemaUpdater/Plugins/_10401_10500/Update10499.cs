/*
 * Defines a schema update step that drops the stored procedure
 * [configuration].[SetPreselectedElectronicProducts]. The plugin reports SchemaVersion 10499,
 * caches a GUID derived from its type name and a release date, and runs the single DROP statement
 * synchronously in ApplyUpdate.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    public class Update10499 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public Update10499() : base() { }
        private Guid _Guid = new Guid();
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description
        {
            get
            {
                return "Drop Stored Procedure  [configuration].[SetPreselectedElectronicProducts]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10499;
            }
        }

        private DateTime _ReleaseDateTime = new DateTime();
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2015,1,23); } return _ReleaseDateTime; } }
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies the fields shallowly, cached ID and release date included.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // DROP PROCEDURE errors when the procedure is missing. If that error surfaces as
                // an exception here, the catch returns false.
                string query = @"DROP PROCEDURE [configuration].[SetPreselectedElectronicProducts];";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks the calling thread until the batch completes, and task.Result then
                // gives ApplyUpdate's return value.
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
