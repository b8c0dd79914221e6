/*
 * Registers schema update 10598, which rewrites [users].[CreateNewUser] so that its insert also
 * fills WorkingSystemIDInstallation and WorkingSystemIDSystem with 0. Those are the columns added
 * to Users by update 10596. The procedure draws a new user ID from InstallationCounters, inserts
 * the user under that ID and selects the new row back. ApplyUpdate checks the connection, sends
 * the ALTER and waits; any failure gives false.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10598 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields and properties
        private Guid _Guid;
        /// <summary>
        /// Computed on first access from the namespace constant and the class's full name, then
        /// cached.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Alter stored procedure [users].[CreateNewUser] to add the fields WorkingSystemIDInstallation and IDSystem to 0";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10598;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Fixed release date, assigned the first time the property is read.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 2, 15);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy of this plugin, including its base state. It is reached only through this
        /// type, since it hides rather than overrides.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion Fields and properties

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // The counter step increments NextIDUser and then reads it back minus one. For
                // example, with NextIDUser at 7, the new user gets ID 7 and the counter is left at
                // 8. If the installation has no counter row, @NewUserID becomes NULL. The insert
                // names both WorkingSystem columns, so the procedure relies on update 10596 having
                // added them to Users.
                string query = @"ALTER PROCEDURE [users].[CreateNewUser] 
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
 @ContactInformation varbinary(2000) = null,
 @Active bit = 0,
 @LoggedIn bit = 0,
 @Notes text = null,
 @UserLanguage  nchar(2) = null,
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
            Notes, UserLanguage, IDKey, WorkingSystemIDInstallation, WorkingSystemIDSystem) 
   VALUES (@IDInstallation, @NewUserID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, 
        @Notes, @UserLanguage, @IDKey, 0, 0);          
   -- return the new user values
   SELECT * FROM users WHERE ([ID] = @NewUserID) AND (IDInstallation = @IDInstallation)
  END;
  --RETURNS NOTHING -> ERROR
END;";
                // Execute a command
                Task<bool> TExec = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the ALTER finishes. The bool from ExecuteNonQuery is returned as
                // is.
                TExec.Wait();
                return TExec.Result;
            }
            catch
            {
                // Exceptions are swallowed, and only false reaches the caller.
                return false;
            }
        }
    }
}
