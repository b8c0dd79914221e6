/*
 * Alters the [resellers].[CreateNewReseller] stored procedure so that it takes the new row's ID
 * from the caller instead of producing it. It inserts one reseller and returns the stored row. The
 * plugin's ApplyUpdate checks the connection, runs the ALTER synchronously and returns false on
 * any failure.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10613 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    // The ID is computed from the full type name on first read and cached.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [counters].[CreateNewReseller]  ID is now a parameter ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10613;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015,02,16);
                }

                return _ReleaseDateTime;
            }
        }
      
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
      
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // @ID is inserted as given, and if it is omitted it defaults to 0. @ResellerID
                // defaults to null. DisplayName, ActivationCode, Email, MobilePhone and
                // PrefixPhone have no defaults, so callers must pass them. After the insert, the
                // row is selected back by ID, so the caller receives it as a result set. SET
                // NOCOUNT OFF also reports the insert's row count.
                string sql = @" ALTER PROCEDURE [resellers].[CreateNewReseller]   
   @ID int = 0,
   @ResellerID varchar(36) = null,
    @DisplayName nvarchar(255),
    @ActivationCode varchar(255),
   @Email varchar(100), 
   @MobilePhone varchar(16),
    @PrefixPhone varchar(10)    
AS
BEGIN
   SET NOCOUNT OFF;
  
    INSERT INTO dbo.Resellers (ID, ResellerID, DisplayName, ActivationCode, Email, MobilePhone, PrefixPhone) 
   VALUES (@ID, @ResellerID, @DisplayName, @ActivationCode, @Email, @MobilePhone, @PrefixPhone)                              

    SELECT * FROM Resellers WHERE (ID = @ID)

END ;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Waits for the script so that the bool result is final.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Failures, including ones thrown through Wait, become false.
                return false;
            }
        }
    }
}
