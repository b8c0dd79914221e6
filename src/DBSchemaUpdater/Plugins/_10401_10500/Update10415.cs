/*
 * Defines a schema update step that creates the stored procedure [users].[CreateNewUser], which
 * takes the next user ID from a per-installation counter and inserts a row into dbo.Users. The
 * plugin caches its ID and release date on first read and reports a fixed SchemaVersion.
 * ApplyUpdate checks the connection, sends one CREATE PROCEDURE batch and blocks until it
 * finishes.
 */
using System;
using System.Data.Common;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    public class Update10415 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        public Update10415() : base() { }
        private Guid _Guid = new Guid();
        /// <summary>
        /// The GUID is built by GuidUtils.Create from the namespace-qualified class name and cached
        /// in _Guid. _Guid starts as new Guid(), which equals default(Guid), so that value means
        /// "not computed yet".
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return _Guid; } }
        public override string Description
        {
            get
            {
                return "Create procedure [users].[CreateNewUser] support the creation of new users" ;
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10415;
            }
        }

        private DateTime _ReleaseDateTime = new DateTime();
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2015,12,22); } return _ReleaseDateTime; } }
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone is a shallow copy, so an ID or release date already cached is
            // carried into the clone.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // The UPDATE writes NextIDUser + 1 into both the column and @NewUserID, so the
                // following SET subtracts 1 to get the value from before the increment. For
                // example, a counter at 7 becomes 8 and the new user gets ID 7. The counter still
                // advances when the IF finds an existing user and skips the insert.
                string query = @"CREATE PROCEDURE [users].[CreateNewUser] 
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
 @IDKey int = 0

AS
BEGIN
 SET NOCOUNT OFF;
 -- Variable for the NewUserID
 DECLARE @NewUserID AS int ;
 
 -- Create and Get the NewUserID
 UPDATE InstallationCounters SET @NewUserID = NextIDUser = NextIDUser + 1 WHERE IDInstallation = @IDInstallation
 --SELECT NextIDUser - 1 INTO @NewUserID FROM InstallationCounters WHERE IDInstallation = @IDInstallation 
 SET @NewUserID = @NewUserID - 1
 
 -- Insert the new User. If it exists ERROR
 IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))
  BEGIN   
   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, Notes, 
            UserLanguage, IDKey) 
   VALUES (@IDInstallation, @NewUserID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, @Notes, 
        @UserLanguage, @IDKey);          
   -- return the new user values
   SELECT * FROM users WHERE ([ID] = @NewUserID) AND (IDInstallation = @IDInstallation)
  END;
  --RETURNS NOTHING -> ERROR
END

;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks until the batch finishes. If the task faults, Wait throws an
                // AggregateException, which the catch below turns into false.
                task.Wait();
                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
}
