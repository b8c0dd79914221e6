/*
 * Adds a stored procedure that returns how many dbo.LocalPDs rows belong to a given installation
 * and system. The lazily cached ID and release date describe this step, and ApplyUpdate runs the
 * CREATE PROCEDURE as a single blocking command.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00213 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // The ID is computed once from the type name and stored. Until then the field
                // holds Guid.Empty, which is used as the "not set" marker.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add [localPDs].[GetNumLocalPDs] stored Procedure";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 213;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 08);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// This is a shallow copy, so the clone keeps whatever ID and date are already cached.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false without sending SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // CREATE PROCEDURE must be the only statement in its batch. SQL Server rejects it
                // if a procedure with this name already exists, so this step cannot simply be run
                // twice.
                string strCommand = String.Format(@"
CREATE PROCEDURE [localPDs].[GetNumLocalPDs]
   @IDInstallation int = 0,
   @IDSystem int = 0
AS
BEGIN   
   SET NOCOUNT ON;    
   SELECT COUNT (*) FROM dbo.LocalPDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                // Every exception, including one from the connection check, ends as a plain false.
                // No error details are passed on.
                return false;
            }
        }
    }
}
