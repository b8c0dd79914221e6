/*
 * Schema step 15177 has no database command to run. ApplyUpdate returns true when the connection
 * passes the DatabaseUtils readiness check, and false when the check fails or throws. ID and
 * release date are computed once and cached in fields.
 */
using System;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15177 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                    // Using the type name as input ties this ID to the class name and namespace.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "ALTER PROCEDURE [backupRequests].[GetNextSystemToRestoreBackup]"; } }

        public override Int32 SchemaVersion { get { return 15177; } }

        public override DateTime ReleaseDateTime 
        { 
            get 
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    // Assigned once, while the field still holds its default value of
                    // DateTime.MinValue.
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

                // The result reflects the connection check alone; nothing in the database changes
                // at this step.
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
