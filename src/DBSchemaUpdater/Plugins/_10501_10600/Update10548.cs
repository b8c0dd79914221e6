/*
 * Rewrites the [Sessions].[DeleteUserSessions] stored procedure as schema step 10548. The
 * properties identify the step, and ApplyUpdate sends one ALTER PROCEDURE batch over the caller's
 * connection, blocks until it ends and turns any failure into false.
 */
using System;
using System.Diagnostics.Contracts;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10548 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implementation of IDatabaseUpdatePlugin

      /// <summary>
      /// Computed on first read from GuidUtils.DnsNamespace and this type's full name; Guid.Empty
      /// marks it as not yet set.
      /// </summary>
      private Guid _Guid;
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
            return "Alter stored procedure [systems].[DeleteUserSessions]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10548;
         }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 02, 03);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      /// <summary>
      /// Returns false at once if the connection is not ready; otherwise waits on the asynchronous
      /// ExecuteNonQuery and returns its Boolean result.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // A non-NULL @Username deletes that user's sessions and ignores the other arguments.
            // Otherwise an @IDUser other than -1 limits the delete to that user within
            // @IDInstallation, and failing that every session of @IDInstallation is removed.
            // Example: (NULL, 5, -1) removes all rows with IDInstallation = 5.
            const string COMMAND_TEXT = "ALTER PROCEDURE [Sessions].[DeleteUserSessions]\r\n"
                                      + "@Username nchar(50) = NULL,\r\n"
                                      + "@IDInstallation int = -1,\r\n"
                                      + "@IDUser int = -1\r\n"
                                      + "AS\r\n"
                                      + "BEGIN\r\n"
                                      + "   SET NOCOUNT ON;\r\n"
                                      + "   IF @Username IS NOT NULL  \r\n"
                                      + "      DELETE FROM dbo.Sessions WHERE (Username = @Username) \r\n"
                                      + "   ELSE\r\n"
                                      + "      IF @IDUser != -1\r\n"
                                      + "         DELETE FROM dbo.Sessions WHERE (IDInstallation = @IDInstallation) AND (IDUser = @IDUser) \r\n"
                                      + "      ELSE\r\n"
                                      + "         DELETE FROM dbo.Sessions WHERE (IDInstallation = @IDInstallation)   \r\n"
                                      + "END;";

            var executeCommandAsyncTask = DatabaseUtils.ExecuteNonQuery(connection, COMMAND_TEXT);

            executeCommandAsyncTask.Wait();
            return executeCommandAsyncTask.Result;
         }
         catch (Exception exc)
         {
            // Exceptions, including any raised through Wait, reach the caller only as false.
            return false;
         }
      }
      #endregion
   }
}
