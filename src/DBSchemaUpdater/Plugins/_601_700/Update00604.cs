/*
 * Redefines the stored procedure [users].[SetUserByID] as schema step 604, with no UIThemeName in
 * its parameters, INSERT list or UPDATE list. The procedure works as an insert-or-update keyed on
 * ID plus IDInstallation. The class supplies the usual plugin metadata, and ApplyUpdate sends the
 * whole definition as one command, waiting for it and mapping any failure to false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00604 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for the ID. It is computed the first time the ID getter runs.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Lazily computes the ID from the full type name and reuses it on later reads.
                if(_Guid == default(Guid))
                {
                    //A prebuilded GUID is used to prevent that if a update is, because some reason, released two timer the end user system 
                    //recieve two ID id DBs.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Modify the Stored Proc [users].[SetUserByID] to remove UIThemeName"; }
        }

        public override int SchemaVersion
        {
            get { return 604; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release date is set on first read and cached in _ReleaseDateTime.
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 3);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Returns a shallow copy. It is hidden behind new, so base-typed callers do not reach it.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // When no row matches both @ID and @IDInstallation, the procedure inserts all 17
                // parameters. Otherwise it updates 12 columns and leaves Username, UserType and
                // Salt unchanged. For example, a first call with ID 5 and IDInstallation 1 inserts
                // a row with its Username. A second call with the same keys and a new Username
                // changes only the other columns. The UPDATE sets its columns unconditionally, so
                // a parameter left at its null default overwrites the stored value with null.
                string commandSql = string.Format(@"ALTER PROCEDURE [users].[SetUserByID] 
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
 @HomeTimeZone varchar(100) = null
AS
BEGIN
 SET NOCOUNT ON;
 IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))
  BEGIN   
   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, Notes, 
        UserLanguage, Salt, HomeTimeZone) 
   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, @Notes, 
        @UserLanguage, @Salt, @HomeTimeZone)          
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
   HomeTimeZone = @HomeTimeZone
   WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)
  END
END;");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandSql);
                // Blocks on the command. Any exception thrown here becomes a false return.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards to the base class, so the applied state set through the interface is the same
        /// state the base holds.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
