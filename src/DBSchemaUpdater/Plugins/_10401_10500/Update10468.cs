/*
 * Schema update plugin that alters the existing users.CreateNewUser stored procedure. The altered
 * procedure allocates a new user ID from InstallationCounters, inserts the rights row into
 * UserRights, then inserts the Users row and returns it as a result set. ID and ReleaseDateTime
 * are computed on first read and cached. ApplyUpdate sends the ALTER script over a connection that
 * has passed the readiness check and waits for the outcome.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10401_10500
{
   /// <summary>
   /// Redefines users.CreateNewUser so it writes a UserRights row before the Users row.
   /// </summary>
   public class Update10468 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // On first read the ID is built from GuidUtils.DnsNamespace and the full type name,
            // then kept in _Guid.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      public override string Description
      {
         get { return "Alter procedure users.CreateNewUser  now inserts NewUser and  UserRights"; }
      }
      public override int SchemaVersion
      {
         get { return 10468; }
      }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 01, 18);
            return _ReleaseDateTime;
         }
      }
      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy that carries the cached ID and release date along.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            // A connection that fails the readiness check makes the update report failure without
            // sending any script.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // ALTER requires the procedure to exist already. The counter increment and read commit
            // in their own transaction before anything else: with NextIDUser at 15 it becomes 16
            // and @NewUserID is 15, and that ID stays consumed even if no user follows. If the
            // installation has no counter row, @NewUserID is NULL. The existence check uses the
            // caller's @ID, while both inserts use @NewUserID. No result set comes back when that
            // user exists, or when the UserRights insert does not affect exactly one row, in which
            // case the Users insert is skipped.
            string command = "ALTER PROCEDURE [users].[CreateNewUser] \r\n"+
               " @IDInstallation int = 0,\r\n"+
               " @Username char(50) = null,\r\n" +
               " @ID int = 0,\r\n"+ 
               " @Titulation char(5) = null,\r\n"+ 
               " @FirstName char(20) = null,\r\n"+ 
               " @MiddleName char(20) = null,\r\n"+ 
               " @Surname char(40) = null,\r\n"+ 
               " @Suffix char(20) = null, \r\n"+ 
               " @UserType tinyint = 0,\r\n"+ 
               " @UserImage varbinary(MAX) = null,\r\n"+ 
               " @ContactInformation varbinary(2000) = null,\r\n"+ 
               " @Active bit = 0,\r\n"+
               " @LoggedIn bit = 0,\r\n"+
               " @Notes text = null,\r\n"+ 
               " @UserLanguage  char(2) = null,\r\n"+ 
               " @IDKey int = 0,\r\n"+
               " @Rights varbinary(8000) = null \r\n"+ 
               "\r\n"+
               "AS\r\n"+
               "BEGIN\r\n"+
               " SET NOCOUNT OFF;\r\n" +
               " -- Variable for the NewUserID\r\n"+
               " DECLARE @NewUserID AS int = 0 ;\r\n" + 
               " \r\n"+
               " -- Create and Get the NewUserID\r\n"+
               " BEGIN TRAN\r\n"+
               " UPDATE InstallationCounters SET NextIDUser = NextIDUser + 1 WHERE IDInstallation = @IDInstallation\r\n"+
               " --SELECT NextIDUser - 1 INTO @NewUserID FROM InstallationCounters WHERE IDInstallation = @IDInstallation \r\n" +
               " SET @NewUserID = ( SELECT NextIDUser -1 FROM InstallationCounters WHERE IDInstallation = @IDInstallation )\r\n" +
               " COMMIT TRAN\r\n" +
               " \r\n" +
               " -- Insert the new User. If it exists ERROR\r\n" +
               " IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))\r\n" +
               "  BEGIN  \r\n"+
               "  -- insert UserRights \r\n"+
               "  INSERT INTO dbo.UserRights (IDUser, Rights, IDInstallation, RecordVersion) VALUES(@NewUserID, @Rights, @IDInstallation, 1)\r\n"+
               "  IF (@@ROWCOUNT <> 1)\r\n"+
               "   BEGIN\r\n" +
               "   --RETURNS NOTHING -> ERROR   \r\n"+
               "      RETURN;\r\n" +
               "   END \r\n" +
               "  -- insert   User\r\n" +
               "   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, \r\n"+
               "                Notes, UserLanguage, IDKey) \r\n"+
               "   VALUES (@IDInstallation, @NewUserID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, \r\n"+
               "            @Notes, @UserLanguage, @IDKey);          \r\n" +
               "   -- return the new user values\r\n" +
               "   SELECT * FROM users WHERE ([ID] = @NewUserID) AND (IDInstallation = @IDInstallation)\r\n" +
               "  END;\r\n" +
               "  --RETURNS NOTHING -> ERROR\r\n" +
               "END;";
            // Blocks on the task; any exception, including one rethrown by Wait, is caught below
            // and turned into false, so callers only ever see the bool.
            Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, command);
            ret.Wait();
            return ret.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
