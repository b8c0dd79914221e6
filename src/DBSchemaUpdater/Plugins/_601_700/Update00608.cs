/*
 * Copies each Cylinders row's ID into its AccessesOffset column as schema step 608. The properties
 * identify the step: the ID is computed on first read and cached, and the description and version
 * are fixed. ApplyUpdate checks the connection, builds one UPDATE through DatabaseUtils and blocks
 * on its result, turning any failure into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00608 : DatabaseUpdatePluginBase,
        IDatabaseUpdatePlugin
    {
        #region Attributes
        /// <summary>
        /// Cached identifier; default(Guid) means it is not yet computed, so the ID getter fills it
        /// on first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion
        #region Public Properties
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,
                            this.GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "Set AccessesOffset in the Cylinders table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 608;
            }

        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime =
                        new DateTime(2015, 03, 02);
                }
                return _ReleaseDateTime;
            }

        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)
                this.MemberwiseClone();
        }
        #endregion
        #region Public Methods
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // There is no WHERE clause, so every row is changed: a row with ID 42 gets
                // AccessesOffset 42. The table name comes from GetDBTableName and is placed at
                // {0}.
                string sql =
                    string.Format(@"UPDATE {0} SET AccessesOffset = ID;", 
                        DatabaseUtils.GetDBTableName("Cylinders"));

               Task<bool> executeTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Wait blocks until the command finishes; an exception from the task surfaces here
                // and the catch turns it into false.
                executeTask.Wait();
                return executeTask.Result;
            }
            catch
            {
                return false;
            }
        }


        #endregion

    }
}
