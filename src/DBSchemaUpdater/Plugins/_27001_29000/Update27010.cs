/*
 * Adds a nullable CatalogNr varchar(50) column to the Cylinders table as the plugin for schema
 * version 27010. The cylinder procedure updates that follow read and write this column. The ID,
 * release date, Applied flags and Clone follow the same pattern as the other plugins.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27010 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Properties        
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description => "ALTER TABLE Cylinders ";

        public override int SchemaVersion => 27010;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 7, 5);
                }

                return _ReleaseDateTime;
            }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion

        /// <summary>
        /// Returns false when the connection is not ready or when any exception is thrown; true
        /// comes only from the command's own result.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Existing rows get NULL in the new column. Running this a second time fails
                // because the column already exists, and the catch turns that failure into a false
                // result.
                string sql = "ALTER TABLE Cylinders Add CatalogNr varchar(50)";
                var result = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks until the asynchronous command completes, so the method always returns a
                // finished outcome.
                result.Wait();
                return result.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
