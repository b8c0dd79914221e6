/*
 * Registers a schema update that changes the Name column of the Installations table to char(100).
 * The table name is resolved through GetDBTableName, and then the single ALTER statement runs
 * synchronously. The plugin reports success or failure as a bool and lets no exception escape.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00250 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter the size of the Name column from the Installations table"; }
        }

        public override int SchemaVersion
        {
            get { return 250; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 3);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// The copy is shallow, so the cached ID and release date are carried over as they are.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // char is fixed width, so shorter values are padded with spaces to 100 characters.
                // If an existing Name is longer than 100 characters, SQL Server rejects the change
                // and the result is false.
                string sql = "ALTER TABLE " + DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Installations") + " ALTER COLUMN Name char(100);";
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                return task.Result;
            }
            catch
            {
            }
            return false;
        }
    }
}
