/*
 * Adds a 50-character varchar CatalogNr column to the RemotePDs table as schema step 27018.
 * ApplyUpdate checks the connection and sends the single ALTER TABLE statement through
 * DatabaseUtils. It blocks until the statement completes and returns its bool, treating any
 * exception as a failure.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27018 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Properties

        #region ID 

        /// <summary>
        /// Cache for ID, filled on first read and copied by Clone.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Optional update plugin ID. In order to identify plugin in system.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Uses the full runtime type name as input, so the ID changes if the class is
                    // renamed or moved to another namespace.
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        #endregion

        #region Description

        public override string Description
        {
            get
            {
                return @"ALTER TABLE RemotePD ";
            }
        }
        #endregion

        #region SchemaVersion

        public override int SchemaVersion
        {
            get
            {
                return 27018;
            }
        }
        #endregion

        #region ReleaseDateTime
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Release date and time of plugin. 
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 7, 7);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion
        #endregion

        #region Method

        #region Clone
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy; the clone gets the cached ID and release date values.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion

        #region ApplyUpdate

       
        /// <summary>
        /// Execute the update script
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Stops before any SQL is sent if the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // A second run fails because the column already exists, and the catch turns that
                // into false.
                string sql = @"ALTER TABLE RemotePDs Add CatalogNr varchar(50)";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                task.Wait();
                // Wait surfaces a faulted task as an exception, which the catch maps to false.
                return task.Result;
            }
            catch
            {
                return false;
            }

        }
        #endregion
        #endregion 
    }
}
