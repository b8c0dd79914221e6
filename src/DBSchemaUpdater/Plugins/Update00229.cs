/*
 * Redefines the stored procedure that upserts a Users row, with a body that names no Nickname
 * column, matching the column dropped from Users in Update00228. ApplyUpdate checks the
 * connection, sends the ALTER statement through DatabaseUtils.ExecuteNonQuery, blocks on the task,
 * and returns false on any exception. The identifier and release date are lazily built and cached.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins {
   public class Update00229: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      public override Guid ID {
         get {
            if (this._Guid == default(Guid))
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return this._Guid;
         }
      }
      private DateTime _ReleaseDateTime;

      public override string Description {
         get { return "Modify the Stored Proc [users].[SetUserByID] to remove the nickname"; }
      }

      public override int SchemaVersion {
         get { return 229; }
      }

      public override DateTime ReleaseDateTime {
         get {
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2014, 08, 12);
            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }


      /// <summary>
      /// False means the connection was not ready, the execution task reported failure, or
      /// something threw.
      /// </summary>
      public override bool ApplyUpdate(Object connection) {
         try {
            if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The existence test checks ID alone, not IDInstallation. The insert writes all 17
            // parameters. The update writes only 12 of them: it skips IDInstallation, Username,
            // UserType and Salt, so those keep the values from the first insert. For example,
            // calling again with a new @Salt for an existing ID changes nothing in Salt. Active
            // and LoggedIn default to 0, so leaving them out on an update clears both.
            string sql = String.Format(
@"ALTER PROCEDURE [users].[SetUserByID] 
 -- Add the parameters for the stored procedure here
 @IDInstallation int = 0,
 @Username char(50) = null,
 @ID int = 0,
 @Titulation char(5) = null,
 @FirstName char(20) = null,
 @MiddleName char(20) = null,
 @Surname char(40) = null,
 @Suffix char(20) = null, 
 @UserType tinyint = 0,
 @UserImage varbinary(MAX) = null,
 @ContactInformation varbinary(2000) = null,
 @Active bit = 0,
 @LoggedIn bit = 0,
 @Notes text = null,
 @UserLanguage  char(2) = null,
 @Salt char(64) = null,
 @UIThemeName char(30) = null
AS
BEGIN
 SET NOCOUNT ON;
 IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE [ID] = @ID)
  BEGIN   
   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, 
        LoggedIn, Notes, UserLanguage, Salt, UIThemeName) 
   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, 
        @LoggedIn, @Notes, @UserLanguage, @Salt, @UIThemeName)          
  END
 ELSE
  BEGIN
   UPDATE dbo.Users SET
   Titulation = @Titulation,
   FirstName = @FirstName,
   MiddleName = @MiddleName,
   Surname = @Surname,
   Suffix = @Suffix, 
   UserImage = @UserImage,
   ContactInformation = @ContactInformation,
   Active = @Active,
   LoggedIn = @LoggedIn,   
   Notes = @Notes,
   UserLanguage = @UserLanguage,
   UIThemeName = @UIThemeName
   WHERE ID = @ID
  END
END;");

            // The task's boolean is read after Wait; a faulted task throws from Wait into the
            // catch.
            Task<bool> updateTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            updateTask.Wait();
            return updateTask.Result;
         } catch {
            return false;
         }
      }
   }
}
