/*
 * Defines the schema update that adds a TinyInt WorkingSystemType column with default 0 to
 * Sessions. It runs the single ALTER TABLE on a ready connection and returns the task's bool, or
 * false on an exception.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10881 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {    
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid = default(Guid);        
        public override Guid ID
        {
            get
            {
                // The first access computes and stores the ID.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Add the field WorkingSystemType to the Sessions Table"; }
        }

        public override int SchemaVersion 
        { 
            get 
            { 
                return 10881; 
            } 
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 04, 28);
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

                // The column is nullable, so existing Sessions rows get NULL, while later inserts
                // that omit it get 0 from the default. The CreateSession procedure altered by
                // Update10882 writes it explicitly. A repeated run fails because the column
                // already exists.
                string commandText = "ALTER TABLE Sessions Add WorkingSystemType TinyInt default 0;";

                Task<bool> exeTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                // Waits synchronously. Task faults are rethrown and caught below.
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
