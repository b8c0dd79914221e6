/*
 * Registers a schema update that creates a stored procedure inserting one row into dbo.Users from
 * its arguments. The properties identify the update and cache their values; ApplyUpdate checks the
 * connection, runs the script synchronously and maps every exception to false.
 */
#region Using Directives

using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15095 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {  
      #region Private Members
      private Guid _Guid;

      private DateTime _ReleaseDateTime;
      #endregion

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
         get
         {
            return @"CREATE STORE PROCEDURE [users].[RestoreUserFromBackup] ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 15095;
         }
      }

      /// <summary>
      /// The first read stores the fixed release date; DateTime.MinValue means it has not been set
      /// yet.
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 11);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            #region Create Stored Procedures
            // @Guid has no default, so every call must pass it; the rest default to 0 or NULL.
            // WorkingSystemIDInstallation and WorkingSystemIDSystem are not parameters: the VALUES
            // list writes a literal 0 into both, so each inserted user gets 0 there whatever the
            // caller has. Columns pair with VALUES by position, not by the order of the parameter
            // declarations, which differs (Username comes after ID in the column list).
            string Query = @"CREATE PROCEDURE [users].[RestoreUserFromBackup]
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
 @RecordVersion int = 0,
 @Deleted bit = 0,
 @HasReadEULA bit = 0,
 @Guid uniqueidentifier

AS
BEGIN
 SET NOCOUNT OFF;
  -- insert   User
   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, 
        Notes, UserLanguage, RecordVersion, IDKey, WorkingSystemIDInstallation, WorkingSystemIDSystem, Deleted, HasReadEULA, Guid) 
   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, 
        @Notes, @UserLanguage, @RecordVersion, @IDKey, 0, 0, @Deleted, @HasReadEULA, @Guid);          
  END;";
            var task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // The task's bool result is returned only after Wait; a faulted task throws and the
            // catch yields false.
            task.Wait();
            return task.Result;

            #endregion
         }
         catch
         {
            // This is not required process.
            return false;
         }
      }
   }
}
