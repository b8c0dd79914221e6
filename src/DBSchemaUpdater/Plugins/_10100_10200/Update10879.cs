/*
 * Defines the data update that sets IDInstallationInControl to IDInstallation on every Systems
 * row. ApplyUpdate runs one UPDATE on a ready connection, waits for the task and returns its bool,
 * reporting exceptions as false.
 */
using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10879 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {    
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid = default(Guid);        
        public override Guid ID
        {
            get
            {
                // Cached after the first computation based on GetType.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "ALTER Systems to Change IDInstallationInControl"; }
        }

        public override int SchemaVersion 
        { 
            get 
            { 
                return 10879; 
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

                // With no WHERE clause, every row is rewritten. A system with IDInstallation 12
                // ends with IDInstallationInControl 12 in place of the 1 filled in by Update10877.
                // A second run gives the same result. The column added by Update10877 must exist
                // before this statement runs.
                string commandText = "update systems set IDInstallationInControl = IDInstallation;";

                Task<bool> exeTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);

                exeTask.Wait();

                return exeTask.Result;
            }
            catch
            {
                // Exceptions surface only as false.
                return false;
            }
        }

        #endregion
    }
}
