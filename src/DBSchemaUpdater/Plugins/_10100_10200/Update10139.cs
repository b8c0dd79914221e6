/*
 * Removes the DCSCertificatePassword column from the Configuration table, with a guard so the
 * update can run on databases that never had the column or have already lost it. Update10140
 * follows by adding a DCSCertificateID column to the same table. ApplyUpdate sends the guarded
 * ALTER as one batch, waits for it and returns its bool outcome, reporting any exception as false.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10139 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    // The ID comes from the type name, not from the description or the version.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { 
            get
            {
                return "Delete the field DCSCertificatePassword from Configuration table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10139;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2015, 8, 05);
                }

                return this._ReleaseDateTime;
            }
        }
        #endregion

        #region ICloneable Members

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        #region IDatabaseUpdatePlugin Members
    
        /// <summary>
        /// Applies the update.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The guard reads INFORMATION_SCHEMA.columns by table and column name. When the
                // column is absent the ALTER is skipped and the batch still succeeds, so a second
                // run does nothing.
                string sqlStatement = @"if exists (select column_name
               from
                     INFORMATION_SCHEMA.columns
               where
                     table_name = 'Configuration'
                     and column_name = 'DCSCertificatePassword')
    alter table Configuration DROP Column DCSCertificatePassword;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();
                return task.Result;
            }
            catch 
            {
                // Any failure becomes false, including the dependency error above when it surfaces
                // as an exception.
                return false;
            }
        }        
                
        #endregion
    }
}
