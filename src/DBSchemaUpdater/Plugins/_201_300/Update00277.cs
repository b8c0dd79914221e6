/*
 * Adds a required AACompanyCode column to the WorkStationUpdateHistorics table, whose actual name
 * is resolved by DatabaseUtils.GetDBTableName. The metadata properties identify this step, and
 * ApplyUpdate runs the ALTER TABLE synchronously.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00277 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // The ID is computed from the type's full name while the field is still
                // Guid.Empty, then cached.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add field AACompanyCode to dbo.WorkStationUpdateHistorics table ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 277;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 09, 22);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// The copy is shallow and carries the cached fields.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Because the column is NOT NULL with a default of 0, SQL Server fills every
                // existing row with 0, so the statement succeeds on a table that already has data.
                // A second run fails because the column already exists.
                string strCommand = String.Format(@"ALTER TABLE {0} ADD AACompanyCode TINYINT NOT NULL DEFAULT 0;",
                                                  DatabaseUtils.GetDBTableName("WorkStationUpdateHistorics"));

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // The call blocks here until the ALTER TABLE finishes.
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                // Every error, from the connection check through to execution, comes back as
                // false.
                return false;
            }
        }
    }
}
