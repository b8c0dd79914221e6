/*
 * Adds the [downloaders].[GetDownloaderField] stored procedure as schema step 10549; it reads one
 * field of a downloader chosen by number. ApplyUpdate sends the CREATE PROCEDURE text on the given
 * connection, waits for it and returns whether it succeeded. The other members identify the step.
 */
using System;
using System.Diagnostics.Contracts;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10549 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implementation of IDatabaseUpdatePlugin

      /// <summary>
      /// Filled lazily from GuidUtils.Create and the type name, then kept for later reads.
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
            return "Create stored procedure [downloaders].[GetDownloaderField] ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10549;
         }
      }

      /// <summary>
      /// Set lazily to the fixed release date; default(DateTime) serves as the unset marker.
      /// </summary>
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

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so any ID and date already cached carry over to the
      /// copy.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // CREATE PROCEDURE must stand alone in its batch and fails if the procedure already
            // exists. @IDField 1 and 2 return Name and Notes as stored, 3 to 6 convert Active and
            // the version parts to varchar, and any other number yields NULL. Example: @IDField 5
            // returns Version_Minor as text together with RecordVersion. If no row matches the
            // installation and ID, the result is empty.
            const string COMMAND_TEXT = "CREATE PROCEDURE [downloaders].[GetDownloaderField] \r\n"
                                      + "   @IDInstallation int,\r\n"
                                      + "    @IDDownloader int,\r\n"
                                      + "    @IDField int \r\n"
                                      + "AS\r\n"
                                      + "BEGIN\r\n"
                                      + "   SET NOCOUNT ON;\r\n"
                                      + "   SELECT \r\n"
                                      + "      CASE @IDField\r\n"
                                      + "         WHEN 1 THEN Name\r\n"
                                      + "         WHEN 2 THEN Notes\r\n"
                                      + "         WHEN 3 THEN Convert(varchar(1), Active)\r\n"
                                      + "         WHEN 4 THEN Convert(varchar(15), Version_Major)\r\n"
                                      + "         WHEN 5 THEN Convert(varchar(15), Version_Minor)\r\n"
                                      + "         WHEN 6 THEN Convert(varchar(15), Version_Stamp)\r\n"
                                      + "               ELSE NULL\r\n"
                                      + "   END , RecordVersion FROM dbo.Downloaders  WHERE IDInstallation = @IDInstallation AND ID = @IDDownloader\r\n"
                                      + "END;";

            var executeCommandAsyncTask = DatabaseUtils.ExecuteNonQuery(connection, COMMAND_TEXT);

            executeCommandAsyncTask.Wait();
            return executeCommandAsyncTask.Result;
         }
         catch (Exception exc)
         {
            // Any exception becomes a false result, and the exception itself is not passed on.
            return false;
         }
      }
      #endregion
   }
}
