/*
 * Schema update 10495 recreates [users].[CreateNewUser], which allocates the next user ID for an
 * installation from InstallationCounters, inserts the user row and returns it. It relies on
 * Update10494 having dropped the previous procedure, since CREATE PROCEDURE fails when the name is
 * taken. ApplyUpdate reports that failure, and any other, as false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
namespace DBSchemaUpdater.Plugins._10401_10500
{

   public class Update10495:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin
   {

      private Guid _Guid;
      /// <summary>
      /// Cached on first read from the full type name, so Update10494 and Update10495 get distinct
      /// IDs even though their descriptions are identical.
      /// </summary>
      public override Guid ID {
         get
         {
            if (_Guid == null || _Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }         
      }

      private DateTime _ReleaseDateTime;      
      public override string Description { get { return @"alter stor proc  [sessions].[CreateNewUser] "; } }
      public override int SchemaVersion { get { return 10495; } }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == null || _ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 1, 20);
            }
            return _ReleaseDateTime;
         }
      }
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate( object connection )
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // NextIDUser holds the next ID to hand out: the UPDATE increments it, and the SELECT
            // subtracts 1 to get the ID just taken. Example: with NextIDUser at 8, the counter
            // becomes 9 and @NewUserID is 8. If the installation has no counter row, @NewUserID
            // becomes NULL. When the IF NOT EXISTS check finds a matching user, nothing is
            // inserted and no row is selected, which the trailing SQL comment treats as the error
            // signal. The counter increment before it stays in place.
            var command = @" CREATE PROCEDURE [users].[CreateNewUser] 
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
 @IDKey int = 0,
 @Rights varbinary(8000) = null 

AS
BEGIN
 SET NOCOUNT OFF;
 -- Variable for the NewUserID
 DECLARE @NewUserID AS int = 0 ;
 
 -- Create and Get the NewUserID
 UPDATE InstallationCounters SET NextIDUser = NextIDUser + 1 WHERE IDInstallation = @IDInstallation
 SET @NewUserID = ( SELECT NextIDUser -1 FROM InstallationCounters WHERE IDInstallation = @IDInstallation )
 
 -- Insert the new User. If it exists ERROR
 IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))
  BEGIN  
  -- insert   User
   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn,
        Notes, UserLanguage, IDKey) 
   VALUES (@IDInstallation, @NewUserID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, 
        @Notes, @UserLanguage, @IDKey);          
   -- return the new user values
   SELECT * FROM users WHERE ([ID] = @NewUserID) AND (IDInstallation = @IDInstallation)
  END;
  --RETURNS NOTHING -> ERROR
END;";



            // Wait blocks until the CREATE batch finishes, and faults surface as
            // AggregateException.
            var resultado = DatabaseUtils.ExecuteNonQuery(connection,  command );

            resultado.Wait();
            // Result is only read after Wait, so it never blocks here.
            return resultado.Result;
         }
         catch
         {
            return false;
         }
      }

      #region required interface properties access

      bool IDatabaseUpdatePlugin.Applied
      {
         get
         {
            return base.Applied;
         }
         set
         {
            base.Applied = value;
         }
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get
         {
            return base.AppliedDateTime;
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }

      #endregion
   }
}
