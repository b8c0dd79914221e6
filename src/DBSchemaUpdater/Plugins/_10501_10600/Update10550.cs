/*
 * Adds the [downloaders].[SetDownloaderField] stored procedure as schema step 10550; it writes one
 * numbered field of a downloader and bumps its RecordVersion. ApplyUpdate checks the connection,
 * runs the CREATE text synchronously through DatabaseUtils.ExecuteNonQuery and maps exceptions to
 * false. The properties give the step's identity, version and release date.
 */
using System;
using System.Diagnostics.Contracts;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10550 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implementation of IDatabaseUpdatePlugin

      /// <summary>
      /// Guid.Empty means unset; the getter computes the value once and caches it here.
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
            return "Create stored procedure [downloaders].[SetDownloaderField] ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10550;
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

      /// <summary>
      /// Shallow copy; any ID and release date already cached are copied with it.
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

            // A single UPDATE assigns every column, and each one keeps its value unless @IDField
            // selects it; @FieldValue is implicitly converted to the chosen column's type.
            // RecordVersion rises by one, and OUTPUT captures the new value in @TempTable, from
            // which @NewRecordVersion is read. Example: @IDField 2 on a row at version 7 sets
            // Notes and returns 8. An @IDField outside 1 to 6 changes no field but still bumps the
            // version. When no row matches, @NewRecordVersion stays NULL.
            const string COMMAND_TEXT = " CREATE PROCEDURE [downloaders].[SetDownloaderField] \r\n"
                                      + "   @IDInstallation int,\r\n"
                                      + "    @IDDownloader int,\r\n"
                                      + "    @IDField int,\r\n"
                                      + "    @FieldValue varchar(MAX),\r\n"
                                      + "   @NewRecordVersion int OUTPUT\r\n"
                                      + "AS\r\n"
                                      + "BEGIN\r\n"
                                      + "   SET NOCOUNT OFF;\r\n\r\n"

                                      + "   DECLARE @TempTable TABLE (RecordVersion int)   \r\n\r\n"

                                      + "   UPDATE Downloaders SET \r\n"
                                      + "         Name = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE Name END),\r\n"
                                      + "         Notes = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Notes END),\r\n"
                                      + "         Active = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Active END),\r\n"
                                      + "         Version_Major = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Version_Major END),\r\n"
                                      + "         Version_Minor = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Version_Minor END),\r\n"
                                      + "         Version_Stamp = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE Version_Stamp END),         \r\n"
                                      + "            RecordVersion = RecordVersion + 1 \r\n"
                                      + "      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n"
                                      + "      WHERE IDInstallation = @IDInstallation AND ID = @IDDownloader\r\n\r\n"

                                      + "   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n"
                                      + "   \r\n"
                                      + "END ;";

            var executeCommandAsyncTask = DatabaseUtils.ExecuteNonQuery(connection, COMMAND_TEXT);

            executeCommandAsyncTask.Wait();
            return executeCommandAsyncTask.Result;
         }
         catch (Exception exc)
         {
            // Failures of any kind, including those surfacing from the wait, come back as false.
            return false;
         }
      }
      #endregion
   }
}
