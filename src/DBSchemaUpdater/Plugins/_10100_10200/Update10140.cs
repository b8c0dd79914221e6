/*
 * Adds a varbinary(100) DCSCertificateID column to the Configuration table unless the column
 * already exists. It follows Update10139, which drops DCSCertificatePassword, and it must run
 * before Update10142 creates a procedure that writes this column. ApplyUpdate sends the guarded
 * ALTER, waits for the task and returns its bool result, or false on any exception or an unready
 * connection.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10140 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private Guid _Guid;
        /// <summary>
        /// Cached release date; the default value means it has not been set yet.
        /// </summary>
        private DateTime _ReleaseDateTime;
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { 
            get
            {
                return "Add the DCSCertificateID field to the Configuration table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // 10140 sits below 10142, whose procedure writes DCSCertificateID.
                return 10140;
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

                // Because of the not-exists guard, a rerun finds the column, skips the ALTER and
                // still succeeds.
                string sqlStatement = @"if not exists (select column_name
               from
                     INFORMATION_SCHEMA.columns
               where
                     table_name = 'Configuration'
                     and column_name = 'DCSCertificateID')
    alter table Configuration ADD DCSCertificateID varBinary(100);";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();
                // This is the result of the executed batch, read after Wait has let it finish.
                return task.Result;
            }
            catch 
            {
                return false;
            }
        }        
                
        #endregion
    }
}
