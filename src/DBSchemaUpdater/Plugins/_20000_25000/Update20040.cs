/*
 * Redefines an existing stored procedure so that it removes a RemotePDs row outright, matched by
 * installation, system and ID. ApplyUpdate sends the ALTER PROCEDURE script and turns the outcome
 * into true or false. The procedure must already exist for the ALTER to succeed.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20040 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields...

        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin implementation (public overrided & implemented realization)...

        #region Propeties...

        /// <summary>
        /// Lazily derived from the DNS namespace and the type name, then cached in _Guid.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Change the stored procedure [remotePDs].[DeleteRemotePDByID]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20040;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Public actions...

        /// <summary>
        /// Shallow copy of this instance, cached fields included.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Without a ready connection nothing is executed and the update reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // The three parameters have no defaults, so a call that omits any of them is
                // rejected by SQL Server. Unlike SetDeleted, matching rows are deleted from
                // dbo.RemotePDs rather than flagged.
                string _sCommand = @"ALTER PROCEDURE [remotePds].[DeleteRemotePDByID]
   @IDInstallation int,
   @IDSystem int,
   @ID int
AS
BEGIN
   SET NOCOUNT OFF;
   DELETE FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, _sCommand);
                task.Wait();
                return task.Result;
            }
            catch { return false; }
        }
        #endregion

        #endregion
    }
}
