/*
 * Adds a 50-character varchar CatalogNr column to the ElectronicKeys table as schema step 27014.
 * ApplyUpdate checks that the passed connection can run a command, sends one ALTER TABLE statement
 * through DatabaseUtils, blocks until it finishes and turns any failure into false; the other
 * members only identify and describe the step.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27014 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Properties

        #region ID 

        /// <summary>
        /// Cache for ID, filled on the first read of the property and copied along by Clone.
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
                    // The input is the full runtime type name with its namespace, so renaming or
                    // moving the class changes the ID.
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
                return @"ALTER TABLE ElectronicKeys ";
            }
        }
        #endregion

        #region SchemaVersion

        public override int SchemaVersion
        {
            get
            {
                return 27014;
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
                    _ReleaseDateTime = new DateTime(2017, 7, 6);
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
            // MemberwiseClone makes a shallow copy, so the clone keeps whatever ID and release
            // date this instance has already cached.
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // SQL Server rejects adding a column that already exists, so a second run of this
                // step ends in the catch and returns false.
                string sql = @"ALTER TABLE ElectronicKeys Add CatalogNr varchar(50)";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Wait blocks the calling thread; if the task faults, Wait throws an
                // AggregateException, which the catch below maps to false.
                task.Wait();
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
