/*
 * Schema step 15176 sends no SQL. ApplyUpdate returns true as soon as DatabaseUtils reports the
 * connection ready, and false if the check fails or throws. The step still supplies a cached ID, a
 * fixed release date and a shallow Clone like the other steps. It needs no System.Threading.Tasks
 * import because no command task is created.
 */
using System;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15176 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                    // Cached after the first read, with Guid.Empty marking the not-yet-computed
                    // state.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "ALTER PROCEDURE [backupRequests].[GetNextSystemToDoAutomaticBackup]"; } }

        public override Int32 SchemaVersion { get { return 15176; } }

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

                // Reaching this line means only that the readiness check passed; the database
                // schema is left as it was.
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
