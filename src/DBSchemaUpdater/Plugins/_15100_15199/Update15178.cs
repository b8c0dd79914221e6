/*
 * Schema step 15178 succeeds without touching the database. After DatabaseUtils confirms the
 * connection can run a command, ApplyUpdate returns true, and a failed check or any exception
 * gives false. Like its neighbours, it builds its ID from the type name, fixes its release date on
 * first read and clones itself with MemberwiseClone.
 */
using System;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15178 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Private Fields

        Guid _Guid = default(Guid);
        DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Intf.IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "ALTER PROCEDURE [backupRequests].[GetNextSystemToDoManualBackup]"; } }

        public override Int32 SchemaVersion { get { return 15178; } }

        public override DateTime ReleaseDateTime 
        { 
            get 
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 11, 29);
                }
                return _ReleaseDateTime; 
            } 
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy is enough because the only state is two value-type fields.
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // No command text exists for this step, so the schema is unchanged when true is
                // returned.
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
