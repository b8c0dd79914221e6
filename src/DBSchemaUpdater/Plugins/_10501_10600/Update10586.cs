using System;
using System.Data.SqlClient;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   /// <summary>
   /// Upgrade step that alters users.SetUsersNotLoggedInByXML, which reads an XML list of
   /// installation and user pairs and sets LoggedIn to 0 for each matching user.
   /// </summary>
   public class Update10586 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            // The identity is built lazily from the type name, so every run gives the same Guid
            // for this step. Renaming or moving the class changes the ID.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      public override string Description
      {
         // Free text for display only. The identity is ID and the ordering value is SchemaVersion.
         get { return "ALTER PROCEDURE  [users].[SetUsersNotLoggedInByXML]   ;"; }
      }

      public override int SchemaVersion
      {
         // This must stay unique and match the class name. Changing it would move the step or
         // repeat it on databases that already hold it.
         get { return 10586; }
      }

      #region Used to autogenerate the test cases

      public override DateTime ReleaseDateTime
      {
         get
         {
            // The release date is set on first read and is used only where test cases are
            // generated.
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
         // A shallow copy, so the clone shares the cached Guid and date with the source object.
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

            string sqlStatement = @" ALTER PROCEDURE [users].[SetUsersNotLoggedInByXML]
   -- USED WITH  HeimdalSessions sessions.DeleteExpiredTokens
    @ListUsersXML nvarchar(max)

AS
BEGIN
   SET NOCOUNT OFF;
   DECLARE @ListUsersXML2 xml =   @ListUsersXML ;

   -- Create temp table to load the xml users list
   DECLARE @UsersTempTable TABLE (IDInstallation int, ID int)

   -- Load the xml users list
   INSERT INTO @UsersTempTable 
   SELECT   Col.value('(./IDInstallation)[1]', 'int') as IDInstallation,  
         Col.value('(./IDUser)[1]', 'int') as ID
      FROM  @ListUsersXML2.nodes('//row') Tbl(Col)

   -- Users table   using join
   UPDATE   T1
      SET T1.LoggedIn = 0
      FROM dbo.Users T1
 INNER JOIN @UsersTempTable  T2
       ON T1.IDInstallation = T2.IDInstallation and T1.ID = T2.ID
END ;";

            // The whole body is sent as one batch. ALTER PROCEDURE has to be the only statement in
            // its batch, so nothing can come before it in this string.
            var taskResult = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
            // This blocks until the command finishes. The Boolean result from DatabaseUtils
            // becomes the step's result.
            taskResult.Wait();

            return taskResult.Result;
            //------------------ YOUR CODE (END)     ----------------------//
         }
         catch
         {
            // Any exception, including one wrapped by Wait, is reported as a failed step and is
            // never rethrown.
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
