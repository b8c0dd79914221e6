/*
 * Redefines [systems].[SetSystemCreationInfo] so that setting a system's creation time also bumps
 * its RecordVersion and returns the new version. ApplyUpdate checks the connection and runs the
 * ALTER PROCEDURE batch, waiting for it. It maps any exception to false, and the other members
 * identify the step.
 */
using System;
using System.Diagnostics.Contracts;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10556 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implementation of IDatabaseUpdatePlugin

      /// <summary>
      /// Computed once from the type name with GuidUtils.Create; Guid.Empty marks it as pending.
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
            return "Change the Stored Procedure [systems.SetSystemCreationInfo] to update the recordversion field";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10556;
         }
      }

      /// <summary>
      /// Holds the fixed release date after the first read; default(DateTime) means unset.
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
      /// Shallow MemberwiseClone copy with the cached fields included.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Returns false before any SQL runs if the connection is not ready for a command.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // One UPDATE sets CreationInfo_DateTime and adds 1 to RecordVersion for the row keyed
            // by installation and ID. OUTPUT copies the new version into @TempTable, and
            // @NewRecordVersion takes it from there. Example: a row at version 3 becomes 4, and 4
            // is returned. With no matching row nothing changes and @NewRecordVersion stays NULL.
            const string COMMAND_TEXT = " ALTER PROCEDURE [systems].[SetSystemCreationInfo] \r\n"

                                      + "   @IdInstallation int = 0,\r\n"
                                      + "   @ID int = 0,\r\n"
                                      + "   @DateTime datetime2,\r\n"
                                      + "   @NewRecordVersion int OUTPUT\r\n"
                                      + "AS\r\n"
                                      + "BEGIN\r\n"
                                      + "   SET NOCOUNT OFF;\r\n\r\n"

                                      + "   DECLARE @TempTable TABLE (RecordVersion int)\r\n\r\n"

                                      + "   UPDATE dbo.Systems \r\n"
                                      + "      SET CreationInfo_DateTime = @DateTime, RecordVersion = RecordVersion + 1\r\n"
                                      + "   OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n"
                                      + "    WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n\r\n"

                                      + "   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n\r\n"
                                      + "END;";

            // Waits for the asynchronous command so the returned flag reflects the finished batch.
            var executeCommandAsyncTask = DatabaseUtils.ExecuteNonQuery(connection, COMMAND_TEXT);

            executeCommandAsyncTask.Wait();
            return executeCommandAsyncTask.Result;
         }
         catch (Exception exc)
         {
            // Any exception is reported as false.
            return false;
         }
      }
      #endregion
   }
}
