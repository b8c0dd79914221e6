using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
   #region Update10399
   /// <summary>
   /// Each class below is one upgrade step. SchemaVersion gives its place in the sequence, and the
   /// step reports true only when its SQL ran without error.
   /// </summary>
   public class Update10399 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            // The ID is computed once and cached. It is built from the class's full type name, so
            // renaming the class or its namespace gives a different input and so a different ID.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Alter procedure  SetUserRights  due to add RecordVersion";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10399;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            // default(DateTime) marks the release date as not yet set, so the fixed date is
            // assigned on first read.
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 16);
            }

            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone makes a shallow copy. The cached Guid and DateTime are value types and are
      /// copied along with it.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Every step stops here and reports failure when the connection is not ready, before
            // any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // This procedure reads and writes the RecordVersion column, so it needs step 10395 to
            // have added that column first.
            string query = @"ALTER PROCEDURE [users].[SetUserRightsByID]
   @IDUser int = 0,
   @Rights varbinary(8000) = null,
    @IDInstallation int,
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    IF NOT EXISTS (SELECT IDUser FROM dbo.UserRights WHERE (IDUser = @IDUser) AND (IDInstallation = @IDInstallation))
      BEGIN         
         INSERT INTO dbo.UserRights (IDUser, Rights, IDInstallation, RecordVersion) VALUES(@IDUser, @Rights, @IDInstallation, 1) 
         INSERT INTO @TempTable (RecordVersion) VALUES (1)
      END
   ELSE
      BEGIN
         UPDATE dbo.UserRights 
            SET dbo.UserRights.Rights = @Rights , RecordVersion = RecordVersion +1
            OUTPUT INSERTED.RecordVersion INTO @TempTable
            WHERE (IDUser = @IDUser) AND (IDInstallation = @IDInstallation)
      END

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";
            // Wait blocks until the command finishes, and Result then carries its success flag
            // back to the caller.
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            // Any exception, including one raised by Wait when the SQL fails, is reported as a
            // plain failure with no detail.
            return false;
         }
      }
   }

   #endregion

   #region Update10398
   public class Update10398 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Create Index UserRights_IND_IDUser_IDInstallation on the USerRights table (due to change field IDUser in index. 10397)";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10398;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 16);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // Steps 10396, 10397 and 10398 run in that order: SQL Server will not alter a column
            // that an index uses. So the index is dropped, IDUser is made NOT NULL, and the index
            // is built again here.
            string query = @"CREATE UNIQUE NONCLUSTERED INDEX [UserRights_IND_IDUser_IDInstallation] ON [dbo].[UserRights]
(
   [IDUser] ASC,
   [IDInstallation] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON);";
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            return false;
         }
      }
   }

   #endregion

   #region Update10396
   public class Update10396 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Drop Index UserRights_IND_IDUser_IDInstallation on the USerRights table (due to change field IDUser in index. 10397)";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10396;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 16);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // This drop has to come before step 10397, which changes the IDUser column that the
            // index covers.
            string query = @"DROP INDEX [UserRights_IND_IDUser_IDInstallation] ON [dbo].[UserRights];";
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            return false;
         }
      }
   }

   #endregion

   #region Update10397
   public class Update10397 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Alter table USerRights set IdUser not null";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10397;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 16);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // The change fails if any existing row still has a NULL IDUser.
            string query = @"ALTER TABLE UserRights alter column IDUser Int NOT NULL;";
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            return false;
         }
      }
   }

   #endregion

   #region Update10395
   public class Update10395 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Add the field RecordVersion to the USerRights table";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10395;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 15);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // The NOT NULL column gets a DEFAULT, so existing rows are filled with 1 when the
            // column is added. That matches the first version written by SetUserRightsByID.
            string query = @"ALTER TABLE UserRights Add RecordVersion Int NOT NULL Default 1;";
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            return false;
         }
      }
   }

   #endregion

   #region Update10394
   public class Update10394 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Change the stored procedure [users].[SetUserByID]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10394;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 14);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // An insert writes every column. An update leaves Username, Salt and UserType as they
            // are, so those values are set only when the user is first created.
            string query = @"ALTER PROCEDURE [users].[SetUserByID] 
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
 @IDKey int = 0
AS
BEGIN
 SET NOCOUNT OFF;
 IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))
  BEGIN   
   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, Notes, 
            UserLanguage, Salt, IDKey) 
   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, @Notes, 
            @UserLanguage, @Salt, @IDKey)          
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
   IDKey = @IDKey
   WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)
  END
END;";
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            return false;
         }
      }
   }

   #endregion

   #region Update10393
   public class Update10393 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Change the Users table to remove HomeTimeZone field";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10393;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 14);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // Any object that still references HomeTimeZone, such as a procedure reading it, will
            // fail after this column is dropped.
            string query = @"ALTER TABLE Users
DROP COLUMN HomeTimeZone";
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            return false;
         }
      }
   }

   #endregion

   #region Update10392
   public class Update10392 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Change the stored procedure [users].[SetUserImage]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10392;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 14);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // SetUserImage only updates and never inserts. If no user matches, the table variable
            // stays empty and @NewRecordVersion is left NULL.
            string query = @"ALTER PROCEDURE [users].[SetUserImage]
   @ID int = 0,
    @IDInstallation int   = 0,
    @UserImage varbinary(max) = null,
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

    UPDATE dbo.Users SET UserImage = @UserImage, REcordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
END;";
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            return false;
         }
      }
   }

   #endregion

   #region Update10391
   public class Update10391 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Change the stored procedure [users].[RetrieveKeyFromUser]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10391;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 11);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // The key is released from both sides: the user's IDKey is reset to 0 and the key's
            // IDUser is reset to 0. Each side counts as a change, so its RecordVersion goes up.
            string query = @"ALTER PROCEDURE [users].[RetrieveKeyFromUser]
@IDKey int = 0,
@IDInstallation int = 0,
@IDUser int = 0
AS
BEGIN
   SET NOCOUNT OFF;   
   
    UPDATE dbo.Users SET IDKey = 0, RecordVersion = RecordVersion + 1 
      WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (IDKey = @IDKey);   
   IF (@@ROWCOUNT <> 1)
   BEGIN
      SELECT 0;
      RETURN;
   END

   UPDATE dbo.AAKeys SET IDUser = 0, RecordVersion = RecordVersion + 1       
      WHERE (ID = @IDKey) AND (IDInstallation = @IDInstallation) AND (IDUser = @IDUser);
   IF (@@ROWCOUNT <> 1)
   BEGIN
      UPDATE dbo.Users SET IDKey = @IDKey, RecordVersion = RecordVersion - 1
         WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (IDKey = 0);
      SELECT 0;
      RETURN;
   END

   SELECT 1;
END;";
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            return false;
         }
      }
   }

   #endregion

   #region Update10390
   public class Update10390 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = default(Guid);
      private DateTime _ReleaseDateTime = default(DateTime);

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Change the stored procedure [users].[IssueKeyToUser]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10390;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 12, 11);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
            // A key is issued in two updates: first the user gets the key, then the key gets the
            // user. The procedure returns 1 only when each update touches exactly one row.
            string query = @"ALTER PROCEDURE [users].[IssueKeyToUser]
@IDKey int = 0,
@IDInstallation int = 0,
@IDUser int = 0
AS
BEGIN
   SET NOCOUNT OFF;   

    UPDATE dbo.Users SET IDKey = @IDKey, RecordVersion = RecordVersion + 1 
      WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (Active = 1) AND (IDKey = 0);   
   IF (@@ROWCOUNT <> 1)
   BEGIN
      SELECT 0;
      RETURN;
   END

   UPDATE dbo.AAKeys SET IDUser = @IDUser, RecordVersion = RecordVersion + 1      
        WHERE (ID = @IDKey) AND (Active = 1) AND (IDUser = 0) AND (Deleted = 0) AND ((KeyType = 1) OR (KeyType = 3)) AND (ProgrammingInfo_Mode = 2) 
            AND (CLIQIdentity_Group != 0) AND (CLIQIdentity_ID != 0) AND (IDInstallation = @IDInstallation);
   IF (@@ROWCOUNT <> 1)
   BEGIN
      UPDATE dbo.Users SET IDKey = 0, RecordVersion = RecordVersion - 1
         WHERE (IDInstallation = @IDInstallation) AND (ID = @IDUser) AND (IDKey = @IDKey);
      SELECT 0;
      RETURN;
   END
   
   SELECT 1;
END;";
            var execute = DatabaseUtils.ExecuteNonQuery(connection, query);
            execute.Wait();
            return execute.Result;
         }
         catch
         {
            return false;
         }
      }
   }

   #endregion
}
