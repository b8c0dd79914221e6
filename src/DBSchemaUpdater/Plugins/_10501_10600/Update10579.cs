/*
 * Schema update plugin that redefines the [users].[CreateNewUser] stored procedure and reports the
 * outcome as a Boolean. ID, SchemaVersion, Description and ReleaseDateTime identify the step.
 * ApplyUpdate checks that the connection can run a command, sends one ALTER PROCEDURE batch
 * through DatabaseUtils.ExecuteNonQuery and blocks on the returned task. Applied and
 * AppliedDateTime hold no state here and forward to the base class.
 */
using System;
using System.Data.SqlClient;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10579 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Cache for ID; default(Guid) means it has not been computed yet, so the first read of ID
      /// fills it.
      /// </summary>
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            // The input is the namespace-qualified class name, so renaming or moving the class
            // changes what the ID is computed from.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      public override string Description
      {
         get { return "ALTER PROCEDURE  [users].[CreateNewUser]  to redefine fields type ;"; }
      }

      public override int SchemaVersion
      {
         get { return 10579; }
      }

      #region Used to autogenerate the test cases

      public override DateTime ReleaseDateTime
      {
         get
         {
            // Filled once on the first read and reused after that.
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 02, 08);
            return _ReleaseDateTime;
         }
      }

      private DateTime _ReleaseDateTime;


      #endregion Used to autogenerate the test cases

      #region IDatabaseUpdatePlugin Members

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy of every field, including the cached ID and release date and the base
         // class's applied state as they are at the moment of the call.
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// Applies an update to the database identified by the specified SqlConnector.
      /// </summary>
      /// <param name="connection">SqlConnector identifying the database to be updated.</param>
      /// <returns>A Boolean value indicating whether the Update was successful or not.</returns>
      /// <remarks>The plugin needs to have connection parameters in order to create a new connection to perform the schema update, and also in case that it needs to instantiate another plugins to perform nested updates.</remarks>
      public override bool ApplyUpdate(Object connection)
      {
         // Any exception from the check, the execution or the wait is swallowed by the catch below
         // and reported only as false.
         try
         {
            // Check if the connection is ready to execute  a command
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            //The update statements.
            //------------------ YOUR CODE (BEGIN)   ----------------------//

            string sqlStatement = 
                  " ALTER PROCEDURE [users].[CreateNewUser] \r\n" +
                  " @IDInstallation int = 0,\r\n" +
                  " @Username nchar(50) = null,\r\n" +
                  " @ID int = 0,\r\n" +
                  " @Titulation nchar(5) = null,\r\n" +
                  " @FirstName nchar(20) = null,\r\n" +
                  " @MiddleName nchar(20) = null,\r\n" +
                  " @Surname nchar(40) = null,\r\n" +
                  " @Suffix nchar(20) = null, \r\n" +
                  " @UserType tinyint = 0,\r\n" +
                  " @UserImage varbinary(MAX) = null,\r\n" +
                  " @ContactInformation varbinary(2000) = null,\r\n" +
                  " @Active bit = 0,\r\n" +
                  " @LoggedIn bit = 0,\r\n" +
                  " @Notes text = null,\r\n" +
                  " @UserLanguage  nchar(2) = null,\r\n" +
                  " @IDKey int = 0,\r\n" +
                  " @Rights varbinary(8000) = null \r\n\r\n" +
                  "AS\r\n" +
                  "BEGIN\r\n" +
                  " SET NOCOUNT OFF;\r\n" +
                  " -- Variable for the NewUserID\r\n" +
                  " DECLARE @NewUserID AS int = 0 ;\r\n \r\n" +
                  " -- Create and Get the NewUserID\r\n" +
                  " UPDATE InstallationCounters SET NextIDUser = NextIDUser + 1 WHERE IDInstallation = @IDInstallation\r\n" +
                  " SET @NewUserID = ( SELECT NextIDUser -1 FROM InstallationCounters WHERE IDInstallation = @IDInstallation )\r\n" +
                  " \r\n" +
                  " -- Insert the new User. If it exists ERROR\r\n" +
                  " IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))\r\n" +
                  "  BEGIN  \r\n" +
                  "  -- insert   User\r\n" +
                  "   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, LoggedIn, \r\n" +
                  "        Notes, UserLanguage, IDKey) \r\n" +
                  "   VALUES (@IDInstallation, @NewUserID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, @LoggedIn, \r\n" +
                  "        @Notes, @UserLanguage, @IDKey);          \r\n" +
                  "   -- return the new user values\r\n" +
                  "   SELECT * FROM users WHERE ([ID] = @NewUserID) AND (IDInstallation = @IDInstallation)\r\n" +
                  "  END;\r\n" +
                  "  --RETURNS NOTHING -> ERROR\r\n" +
                  "END; ";

            // The procedure first bumps InstallationCounters.NextIDUser for the installation and
            // takes the new value minus one as the user ID, so 42 becomes 43 and the user gets 42.
            // The insert and the SELECT that returns the new row run only when no Users row
            // matches @ID in that installation. Otherwise no row comes back, but the counter has
            // still advanced.
            var taskResult = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
            // Wait blocks this thread; if the task faulted it rethrows an AggregateException,
            // which the catch turns into false.
            taskResult.Wait();

            return taskResult.Result;
            //------------------ YOUR CODE (END)     ----------------------//
         }
         catch
         {
            return false;
         }
      }

      bool IDatabaseUpdatePlugin.Applied
      {
         // Forwarded to the base class, so the interface view and the base view of this flag
         // always agree.
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      #endregion IDatabaseUpdatePlugin Members
   }
}
