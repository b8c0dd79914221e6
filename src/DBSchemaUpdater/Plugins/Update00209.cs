/*
 * Changes the procedure that lists the key holders of one installation so it leaves out rows whose
 * Deleted flag is set. ApplyUpdate checks the connection, sends one ALTER PROCEDURE batch through
 * DatabaseUtils.ExecuteNonQuery, waits for it and returns its result, with any exception turned
 * into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00209:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        #region  AbstractDatabaseUpdatePluginBase Implementation
        
        
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Restrict the Deleted field to the [keyHolder].[GetAllKeyHoldersByInstallation] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 209; }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 8, 8);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (Update00209)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // Only rows with Deleted exactly 0 are returned; a row whose Deleted is NULL fails
                // the comparison and is left out as well. An @IDInstallation omitted by the caller
                // defaults to 0.
                String strCommand = String.Format(@"ALTER PROCEDURE [keyHolders].[GetAllKeyHoldersByInstallation]
   @IDInstallation int = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.KeyHolders WHERE (IDInstallation = @IDInstallation)  AND (Deleted = 0)
END;");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // This blocks until the batch completes, so the update has either finished or
                // failed when the method returns.
                task.Wait();

                return task.Result;
            }
            catch(Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
