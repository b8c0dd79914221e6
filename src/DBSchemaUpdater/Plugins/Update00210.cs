/*
 * Adds a stored procedure that sets the Deleted flag of one key holder, identified by installation
 * and ID. ApplyUpdate checks the connection, runs the CREATE PROCEDURE batch synchronously and
 * returns its result, with any exception turned into false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00210:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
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
            get { return "Adding the stored procedure [keyHolders].[SetDeleted]"; }
        }

        public override int SchemaVersion
        {
            get { return 210; }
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
            return (Update00210)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // CREATE PROCEDURE fails if the procedure already exists, so running this update a
                // second time gives false. The UPDATE changes only rows matching both IDs; if none
                // match, nothing changes and no error is raised. @Deleted defaults to 0, so a call
                // that leaves it out clears the flag.
                String strCommand = String.Format(@"CREATE PROCEDURE [keyHolders].[SetDeleted]
 @IDInstallation int = 0,
 @ID int = 0,
 @Deleted bit = 0
AS
BEGIN
 SET NOCOUNT ON;
 UPDATE keyHolders SET Deleted = @Deleted 
 WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();

                return task.Result;
            }
            catch(Exception)
            {
                // Any exception, including one raised by the waited task, is discarded and
                // reported as false.
                return false;
            }
        }
        #endregion
    }
}
