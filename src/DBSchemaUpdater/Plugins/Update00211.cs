/*
 * Adds a stored procedure in the handOutInItems schema that returns every hand-out item row of one
 * key holder within one installation. ApplyUpdate checks the connection, runs the CREATE PROCEDURE
 * batch through DatabaseUtils.ExecuteNonQuery, waits for the task and returns its result, mapping
 * any exception to false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00211:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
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
            get { return "Adding the stored procedure [keyHolders].[GetHandOutItemsByKeyHolderForDelete]"; }
        }

        public override int SchemaVersion
        {
            get { return 211; }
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
            return (Update00211)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // The SELECT has no Deleted filter, so it returns all rows for the pair. With both
                // parameters left at their default of 0, it returns the rows stored under
                // installation 0 and key holder 0.
                String strCommand = String.Format(@"CREATE PROCEDURE [handOutInItems].[GetHandOutItemsByKeyHolderForDelete] 
 @IDInstallation int = 0,
 @IDKeyHolder int = 0
AS
BEGIN 
 SET NOCOUNT ON;
 SELECT * FROM dbo.HandOutInItems WHERE IDInstallation = @IDInstallation AND IDKeyHolder = @IDKeyHolder
END;");

                // Because the procedure is created rather than altered, a second run fails and
                // ApplyUpdate then returns false.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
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
