using System;
using System.Data.SqlClient;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   /// <summary>
   /// Upgrade step that creates keyGroups.GetKeyGroupsRangeBySystem, which returns one page of key
   /// groups that are not deleted, plus their total count.
   /// </summary>
   public class Update10578 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
         get { return "Create Stored Procedure [keyGroups].[GetKeyGroupsRangeBySystem] stored procedure"; }
      }

      public override int SchemaVersion
      {
         // This uses CREATE rather than ALTER, so running the step again on a database that
         // already has the procedure fails.
         get { return 10578; }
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
               "CREATE PROCEDURE [keyGroups].[GetKeyGroupsRangeBySystem] \r\n" +
               "   @IDInstallation int = -1,\r\n    @IDSystem int = -1,\r\n" +
               "   @RangeFrom int = 0,\r\n" +
               "   @RangeTo int = 0,\r\n" +
               "   @Total int OUTPUT   \r\n" +
               "   AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT ON;   \r\n" +
               "   SELECT * FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) \r\n" +
               "    ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
               "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));\r\n" +
               "END;";

            // This sends one batch and blocks until it finishes.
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
