using System;
using System.Data.SqlClient;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   /// <summary>
   /// Upgrade step that alters Sessions.DeleteExpiredTokens. The procedure gathers the users whose
   /// refresh tokens have expired, deletes those sessions and returns the users as XML, in the form
   /// users.SetUsersNotLoggedInByXML reads.
   /// </summary>
   public class Update10585 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      public override string Description
      {
         // Free text for display only. The identity is ID and the ordering value is SchemaVersion.
         get { return "ALTER PROCEDURE  [Sessions].[DeleteExpiredTokens]   ;"; }
      }

      public override int SchemaVersion
      {
         // This must stay below 10586, because the procedure changed there reads the XML this one
         // returns.
         get { return 10585; }
      }

      #region Used to autogenerate the test cases

      public override DateTime ReleaseDateTime
      {
         get
         {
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
         try
         {
            // Check if the connection is ready to execute  a command
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            //The update statements.
            //------------------ YOUR CODE (BEGIN)   ----------------------//

            string sqlStatement =
               "ALTER PROCEDURE [Sessions].[DeleteExpiredTokens]\r\n" +
               " -- USED WITH  HeimdalProg users.SetUsersNotLoggedInByXML\r\n" +
               "@UTCTokenExpiration datetime2\r\n" +
               "AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT OFF;\r\n\r\n" +
               "   DECLARE @ListUsersXML VARCHAR(MAX) ;\r\n\r\n" +
               "   -- create list of users to mark as not connected (IDInstallation, IDUser)\r\n" +
               "   SET @ListUsersXML = (  SELECT IDInstallation,IDUser\r\n" +
               "                     FROM dbo.Sessions \r\n" +
               "                     WHERE (@UTCTokenExpiration > RefreshTokenExpiration)\r\n" +
               "                    FOR XML PATH )\r\n\r\n" +
               "   -- delete sessions expired\r\n" +
               "   DELETE FROM dbo.Sessions WHERE (@UTCTokenExpiration > RefreshTokenExpiration);\r\n\r\n" +
               "   -- return the list\r\n" +
               "   SELECT @ListUsersXML \r\n\r\n" +
               "END  ;";

            // The string uses CRLF joins so the stored procedure text keeps its line breaks.
            var taskResult = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
            taskResult.Wait();

            return taskResult.Result;
            //------------------ YOUR CODE (END)     ----------------------//
         }
         catch
         {
            // Any exception is reported as a failed step and is never rethrown.
            return false;
         }
      }

      bool IDatabaseUpdatePlugin.Applied
      {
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
