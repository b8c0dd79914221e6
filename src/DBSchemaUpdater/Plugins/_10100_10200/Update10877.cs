/*
 * Defines the schema update that adds the IDInstallationInControl column to the Systems table.
 * ApplyUpdate runs the single ALTER TABLE statement on a ready connection and returns the outcome
 * of DatabaseUtils.ExecuteNonQuery as a bool.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10877 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {    
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid = default(Guid);        
        public override Guid ID
        {
            get
            {
                // Computed from the type name on first read, then cached.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "ALTER TABLE Systems ADD IDInstallationInControl"; }
        }

        public override int SchemaVersion 
        { 
            get 
            { 
                return 10877; 
            } 
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 04, 27);
                return this._ReleaseDateTime;
            }
        }

        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Because the column is NOT NULL with DEFAULT 1, SQL Server fills every existing
                // Systems row with 1. Running the statement again fails in SQL Server because the
                // column already exists.
                string commandText = "ALTER TABLE Systems ADD IDInstallationInControl int not null default 1;";

                Task<bool> exeTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                // Wait turns the asynchronous call into a blocking one. Errors raised by the task
                // are caught below.
                exeTask.Wait();

                return exeTask.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
