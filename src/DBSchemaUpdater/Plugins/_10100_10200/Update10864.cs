/*
 * Replaces the SQL Server stored procedure [users].[CreateNewUser] as one schema-update step. ID
 * and ReleaseDateTime are filled on first read and cached in private fields. ApplyUpdate checks
 * that the connection can run a command, sends the ALTER PROCEDURE script through
 * DatabaseUtils.ExecuteNonQuery, blocks on the returned task and reports its bool result, turning
 * any exception into false. The stored procedure inserts a Users row only when no row already has
 * the same ID and IDInstallation, then selects that row back.
 */
using System;
using System.IO;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using Types.Entities.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10864: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;

      /// <summary>
      /// Computed on first read from the type's full name through GuidUtils.Create and kept in
      /// _Guid, so later reads on the same instance return the same value.
      /// </summary>
      public override Guid ID 
      { 
         get 
         {
            if (_Guid == default(Guid))
            {
               _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(
                                                  DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;                                      
         }
      }

      private DateTime _ReleaseDateTime;

      public override string Description { get { return "Change the stored procedure [users].[CreateNewUser]"; } }
      
      public override int SchemaVersion { get { return 10864; } }

      public override DateTime ReleaseDateTime 
      { 
         get 
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 04, 20);            
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// Declared with new, so it hides the base Clone and is reached only through a reference
      /// typed as this class; MemberwiseClone carries the cached _Guid and _ReleaseDateTime over to
      /// the copy.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }


   public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // New rows always get RecordVersion 1 and zero for WorkingSystemIDInstallation and
            // WorkingSystemIDSystem, because these columns have no matching parameters. When the
            // ID and IDInstallation pair already exists, nothing is inserted and no result set is
            // returned.
            string Script =
@"ALTER PROCEDURE [users].[CreateNewUser] 
 @IDInstallation int = 0,
 @Username nchar(50) = null,
 @ID int = 0,
 @Titulation nchar(5) = null,
 @FirstName nchar(20) = null,
 @MiddleName nchar(20) = null,
 @Surname nchar(40) = null,
 @Suffix nchar(20) = null, 
 @UserType tinyint = 0,
 @UserImage varbinary(MAX) = null,
 @ContactInformation varbinary(4500) = null,
 @Active bit = 0,
 @LoggedIn bit = 0,
 @Notes text = null,
 @UserLanguage  nchar(2) = null,
 @IDKey int = 0,
 @Rights varbinary(8000) = null 

AS
BEGIN
 SET NOCOUNT OFF;
  -- Insert the new User. If it exists ERROR
 IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))
  BEGIN  
  -- insert   User
   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, Notes, 
            UserLanguage, RecordVersion, IDKey, WorkingSystemIDInstallation, WorkingSystemIDSystem) 
   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, @Notes, 
            @UserLanguage, 1, @IDKey, 0, 0);          
   -- return the new user values
   SELECT * FROM users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation)
  END;
  --RETURNS NOTHING -> ERROR
END;";
            Task<bool> TaskApplyUpdateDB = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
            // Wait blocks the calling thread until the script has run. A faulted task makes Wait
            // throw, and the catch below maps that to false.
            TaskApplyUpdateDB.Wait();

            return TaskApplyUpdateDB.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
