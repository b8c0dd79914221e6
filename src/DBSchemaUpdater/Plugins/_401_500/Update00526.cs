/*
 * Adds a non-null tinyint Replaced column with default 0 to the table that DatabaseUtils resolves
 * for "Cylinders", as schema version 526. The properties identify and describe this step, and
 * ApplyUpdate runs one ALTER TABLE statement through the given connection, reporting every failure
 * as a false return.
 */
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00526 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        // Properties
        public override Guid ID
        {
            get
            {
                // Guid.Empty, the field's default, marks the ID as not yet computed; once derived
                // from the type's full name it is cached here.
                if (this._Guid == System.Guid.Empty)
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        public override String Description
        {
            get { return "Add Replaced field to the Cylinders"; }
        }
        public override Int32 SchemaVersion { get { return 526; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == DateTime.MinValue)
                {
                    this._ReleaseDateTime = new DateTime(2014, 12, 1);
                }
                return this._ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Builds "ALTER TABLE <resolved name> ADD Replaced TinyInt NOT NULL Default 0;".
                // The default fills existing rows with 0, which is what lets a NOT NULL column be
                // added to a table that already holds data.
                String sqlQuery = string.Format("{0} {1} {2};", "ALTER TABLE", DatabaseUtils.GetDBTableName("Cylinders"), "ADD Replaced TinyInt NOT NULL Default 0");

                Task<bool> asyncTask = DatabaseUtils.ExecuteNonQuery(connection, sqlQuery);
                asyncTask.Wait();
                return asyncTask.Result;
            }//try
            catch
            {
                return false;
            }

        }//ApplyUpdate
    }
}
