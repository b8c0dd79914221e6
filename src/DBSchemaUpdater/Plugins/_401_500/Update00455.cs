/*
 * Registers schema step 455, which redefines users.SetUserByID as an insert-or-update keyed on the
 * pair ID and IDInstallation. ApplyUpdate checks the connection, runs the ALTER batch
 * synchronously and returns its result, or false if anything throws.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00455 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description { get { return @"Modify the Stored Proc [users].[SetUserByID] to add IDInstallation"; } }
        public override int SchemaVersion { get { return 455; } }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 04);
                }
                return _ReleaseDateTime;
            }
        }

        // Interface IDatabaseUpdatePlugin
        public new IDatabaseUpdatePlugin Clone()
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

                // When no row exists for the pair, every column is inserted. Otherwise only the
                // profile columns are updated, so Username, UserType and Salt keep their stored
                // values. For example, a first call with ID 5 and installation 2 inserts a row; a
                // second call with a different @Username updates the other fields but leaves the
                // stored username unchanged. A call that omits @IDInstallation uses installation
                // 0.
                String command = @"ALTER PROCEDURE [users].[SetUserByID] 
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
 IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))
  BEGIN   
   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, 
        Notes, UserLanguage, Salt, UIThemeName) 
   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, 
        @Notes, @UserLanguage, @Salt, @UIThemeName)          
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
   WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)
  END
END;";
                Task<bool> taskExecuteNonQuery = DatabaseUtils.ExecuteNonQuery(connection, command);
                taskExecuteNonQuery.Wait();
                // Success depends only on the task's boolean. A fault rethrown by Wait ends in the
                // catch below.
                return taskExecuteNonQuery.Result;
            }
            catch (Exception)
            {
                // Any failure, including a missing procedure for the ALTER, ends here as false
                // without further detail.
                return false;
            }

        }

        #region Explicit interface implementation for Interface IDatabaseUpdatePlugin
        /// <summary>
        /// Explicit implementation that reads and writes the base class's Applied flag.
        /// </summary>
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
