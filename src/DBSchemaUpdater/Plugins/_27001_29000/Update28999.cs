/*
 * Redefines [users].[CreateNewUser] and [users].[SetUserLanguageByID] so that each one's
 * @UserLanguage parameter is varchar(5). ApplyUpdate alters CreateNewUser first and
 * SetUserLanguageByID second.
 */
using System;
using System.Data.SqlClient;

using DBSchemaUpdater.Utils;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
	public class Update28999
		: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override int SchemaVersion
		{
			get
			{
				return 28999;
			}
		}

		public override string Description
		{
			get { return "Alter procedures [users].[CreateNewUser] and [users].[SetUserLanguageByID] to accept longer language names"; }
		}

		/// <summary>
		/// The procedure inserts only when no row has the same ID and IDInstallation, and then
		/// returns the new row. If such a row exists, it neither inserts nor returns a result set.
		/// New rows start with RecordVersion 1 and both WorkingSystem columns set to 0, and
		/// UserLanguage is stored as passed.
		/// </summary>
		private const string AlterCreateUser = @"
ALTER PROCEDURE [users].[CreateNewUser] 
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
 @UserLanguage  varchar(5) = null,
 @IDKey int = 0,
 @Rights varbinary(8000) = null 

AS
BEGIN
 SET NOCOUNT OFF;
  -- Insert the new User. If it exists ERROR
 IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))
  BEGIN  
  -- insert User
   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, Notes, UserLanguage, RecordVersion, IDKey, WorkingSystemIDInstallation, WorkingSystemIDSystem) 
   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, @Notes, @UserLanguage, 1, @IDKey, 0, 0);          
   -- return the new user values
   SELECT * FROM users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation)
  END;
  --RETURNS NOTHING -> ERROR
END";
        private const string AlterSetUserLanguage = @"
ALTER PROCEDURE [users].[SetUserLanguageByID]
    @ID int = 0,
    @UserLanguage varchar(5) = NULL,
    @IDInstallation int
AS
BEGIN
    SET NOCOUNT OFF;
    UPDATE dbo.Users SET UserLanguage = @UserLanguage WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)
END;";

		public override bool ApplyUpdate(object connection)
		{
			// && short-circuits, so SetUserLanguageByID is altered only when the first command
			// reported true.
			return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, AlterCreateUser).Result &&
				DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, AlterSetUserLanguage).Result;
		}

		public override System.Guid ID { get; } = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, typeof(Update28999).ToString());
		public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 7, 7, 0, 0, 0, System.DateTimeKind.Unspecified);
	}
}
