using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   /// <summary>
   /// Replaces [users].[IssueKeyToUser]. The result set is 1 on success and 0 on any refusal.
   /// </summary>
   public class Update10532 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region IDatabaseUpdatePlugin Members
      private Guid _Guid;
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


      public override string Description
      {
         get { return @"Change stored procedure [users].[IssueKeyToUser] to fix an issue"; }
      }


      public override int SchemaVersion
      {
         get { return 10532; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2015, 2, 1);
            }
            return _ReleaseDateTime;
         }
      }
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      #region own code
      public override bool ApplyUpdate(object connection)
      {
         try
         {
           
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            string sqlCmd;


            // The user is updated first and the key second, in one transaction. If the key update
            // then matches no row, the procedure rolls back both updates and returns 0. With
            // @AllowNonProgrammed = 0, the key must also be in programming mode 2 with a nonzero
            // CLIQ group and ID. Values other than 0 or 1 skip both key branches and still return
            // 1. Each @@ROWCOUNT check requires exactly one row, so a user that already has a key
            // (IDKey not 0) is refused.
            sqlCmd =
@"ALTER PROCEDURE [users].[IssueKeyToUser]
@IDKey int = 0,
@IDInstallation int = 0,
@IDUser int = 0,
@AllowNonProgrammed Bit = 0
AS
BEGIN
       BEGIN TRANSACTION;
       SET NOCOUNT OFF;     

    UPDATE dbo.Users SET IDKey = @IDKey, RecordVersion = RecordVersion + 1 
              WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (Active = 1) AND (IDKey = 0)   
              
       IF  (@@ROWCOUNT <> 1)
       BEGIN
              ROLLBACK TRANSACTION;
              SELECT 0;
              RETURN;
       END

    IF (@AllowNonProgrammed = 0)
    BEGIN
  
           UPDATE dbo.AAKeys SET IDUser = @IDUser, RecordVersion = RecordVersion + 1            
            WHERE (ID = @IDKey) AND (Active = 1) AND (IDUser = 0) AND (Deleted = 0) AND ((KeyType = 1) OR (KeyType = 3)) 
            AND (ProgrammingInfo_Mode = 2) AND (CLIQIdentity_Group != 0) AND (CLIQIdentity_ID != 0);
              
              IF   (@@ROWCOUNT <> 1)
                     BEGIN
                           ROLLBACK TRANSACTION;
                           SELECT 0
                           RETURN;
                     END
       END
       
       IF (@AllowNonProgrammed = 1)
    BEGIN
           UPDATE dbo.AAKeys SET IDUser = @IDUser, RecordVersion = RecordVersion + 1            
            WHERE (ID = @IDKey) AND (Active = 1) AND (IDUser = 0) AND (Deleted = 0) AND ((KeyType = 1) OR (KeyType = 3));

              IF   (@@ROWCOUNT <> 1)
                     BEGIN
                           ROLLBACK TRANSACTION;
                           SELECT 0
                           RETURN;
                     END
    END
       
       COMMIT TRANSACTION;
       SELECT 1;
END
;";

            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCmd);
            t.Wait();
            return t.Result;
         }
         catch
         {
            return false;
         }          
      }


      #endregion
      #endregion
   }
}
