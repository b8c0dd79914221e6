/*
 * Drops the UIThemeName column from the users table as schema step 601. It exposes the ID,
 * description, version and release metadata that a plugin runner reads through
 * IDatabaseUpdatePlugin. ApplyUpdate checks the connection, runs one ALTER TABLE statement
 * synchronously and reduces every outcome, including exceptions, to a bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00601 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the cached ID. It stays at its default value until the ID getter first runs.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The ID is computed once per instance from the full type name. A clone made by
                // MemberwiseClone copies the cached value along with the other fields.
                if(_Guid == default(Guid))
                {
                    //A prebuilded GUID is used to prevent that if a update is, because some reason, released two timer the end user system 
                    //recieve two ID id DBs.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter users table to drop UIThemeName"; }
        }

        public override int SchemaVersion
        {
            get { return 601; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 3);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Declared with new, so this method is reached only through a reference typed as this
        /// class. A reference typed as the base class calls the base Clone. MemberwiseClone makes a
        /// shallow copy.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The table name comes from GetDBTableName instead of being written into the SQL.
                // If the column has already been dropped, the statement fails and the method
                // returns false.
                string commandSql = string.Format("ALTER TABLE {0} DROP COLUMN UIThemeName;", DatabaseUtils.GetDBTableName("Users"));
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandSql);
                // Blocks until the command finishes. A faulted task throws here, and the catch
                // below turns that into false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// These explicit interface members forward to the base class. Applied and AppliedDateTime
        /// therefore share one store whether they are set through the interface or through the
        /// base.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
