/*
 * Redefines [systemCYMENEXGenerator].[SetSystemCYMENEXGenerator] so that @CurrentCounter is a
 * BigInt and the new counter value can exceed int. The procedure also bumps RecordVersion and
 * reports the new version through an output parameter. ApplyUpdate issues the ALTER PROCEDURE
 * batch and waits for it, and reports success as a Boolean.
 */
using System;
using System.Diagnostics.Contracts;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10554 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implementation of IDatabaseUpdatePlugin

      /// <summary>
      /// Guid.Empty means the ID has not been computed; the first read derives it from the type
      /// name via GuidUtils.Create.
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
            return "Change the Stored Procedure [systemCYMENEXGenerate.SetSystemCYMENEXGenerator] to support BigInt fields in the right places";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10554;
         }
      }

      /// <summary>
      /// Lazily assigned fixed release date; the default DateTime value means unset.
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
      /// Memberwise shallow copy; cached ID and date are copied unchanged.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      /// <summary>
      /// Succeeds only if the connection passes DatabaseUtils' readiness check and the command runs
      /// without throwing.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Leaves before sending any SQL when the connection is not usable.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The UPDATE has no WHERE clause, so it rewrites every row in SystemCYMENEXGenerator.
            // @NewRecordVersion takes the value from one of the output rows. It stays NULL when
            // the table is empty.
            const string COMMAND_TEXT = "ALTER PROCEDURE [systemCYMENEXGenerator].[SetSystemCYMENEXGenerator]\r\n"
                                      + "    @CurrentCounter BigInt = 1,\r\n"
                                      + "   @NewRecordVersion int OUTPUT\r\n"
                                      + "AS     \r\n"
                                      + "BEGIN\r\n"
                                      + "    SET NOCOUNT OFF;\r\n\r\n"

                                      + "   DECLARE @TempTable TABLE (RecordVersion int)\r\n\r\n"

                                      + "    UPDATE SystemCYMENEXGenerator SET \r\n"
                                      + "        CurrentCounter = @CurrentCounter,\r\n"
                                      + "        RecordVersion = RecordVersion + 1\r\n"
                                      + "   OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n\r\n"

                                      + "   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n\r\n"
                                      + "END;";

            // Waits synchronously for the asynchronous command so the result is final before it is
            // returned.
            var executeCommandAsyncTask = DatabaseUtils.ExecuteNonQuery(connection, COMMAND_TEXT);

            executeCommandAsyncTask.Wait();
            return executeCommandAsyncTask.Result;
         }
         catch (Exception exc)
         {
            // Failures are reported as false and the exception is dropped.
            return false;
         }
      }
      #endregion
   }
}
