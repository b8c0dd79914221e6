/*
 * Replaces the body of [systemCYMENEXGenerator].[InitializeSystemCYMENEXGenerator] with one ALTER
 * PROCEDURE batch that ApplyUpdate sends and waits on. The method returns false if the connection
 * is not ready or the call throws. The ID, description, version and release date properties
 * describe the step.
 */
using System;
using System.Diagnostics.Contracts;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._10501_10600
{
   /// <summary>
   /// Schema step 10553: InitializeSystemCYMENEXGenerator now takes its counters as BigInt, matching
   /// the columns widened in steps 10551 and 10552.
   /// </summary>
   public class Update10553 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implementation of IDatabaseUpdatePlugin

      /// <summary>
      /// Computed once through GuidUtils.Create on the type name and then cached; Guid.Empty stands
      /// for not computed.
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
            return "Change the Stored Procedure [systemCYMENEXGenerate.InitializatSystemCYMENEXGenerator] to support BigInt fields in the right places";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10553;
         }
      }

      /// <summary>
      /// Set on first access to the fixed release date, using default(DateTime) as the unset
      /// marker.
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
      /// Shallow copy through MemberwiseClone, including any cached values.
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

            // ALTER PROCEDURE must be the only statement in its batch. The procedure inserts one
            // row straight from its arguments. With every default it writes ID 1, AACompanyCode 0,
            // NumDigits 14, and StartingCounter and CurrentCounter both 1. SET NOCOUNT OFF lets
            // the affected-row count reach the client.
            const string COMMAND_TEXT = "ALTER PROCEDURE [systemCYMENEXGenerator].[InitializeSystemCYMENEXGenerator]\r\n"
                                      + "   @ID int = 1,\r\n"
                                      + "   @AACompanyCode tinyint = 0,\r\n"
                                      + "   @Prefix char(14) = 1,\r\n"
                                      + "    @StartingCounter BigInt = 1,\r\n"
                                      + "    @NumDigits int = 14,\r\n"
                                      + "    @CurrentCounter BigInt = 1\r\n"
                                      + "AS\r\n"
                                      + "BEGIN\r\n"
                                      + "   SET NOCOUNT OFF;\r\n"
                                      + "   INSERT INTO dbo.SystemCYMENEXGenerator(ID, AACompanyCode, Prefix, StartingCounter, NumDigits, CurrentCounter) VALUES (@ID, @AACompanyCode, @Prefix, @StartingCounter, @NumDigits, @CurrentCounter)\r\n"
                                      + "END;";

            var executeCommandAsyncTask = DatabaseUtils.ExecuteNonQuery(connection, COMMAND_TEXT);

            executeCommandAsyncTask.Wait();
            return executeCommandAsyncTask.Result;
         }
         catch (Exception exc)
         {
            // Any exception, including one rethrown by Wait, results in false.
            return false;
         }
      }
      #endregion
   }
}
