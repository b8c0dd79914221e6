/*
 * Changes [downloaders].[GetDownloadersRange] so both the page of rows and the total skip rows
 * marked deleted. ApplyUpdate sends the ALTER PROCEDURE batch synchronously and returns false on a
 * connection that is not ready or on any exception. The remaining properties identify the step.
 */
using System;
using System.Diagnostics.Contracts;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10555 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implementation of IDatabaseUpdatePlugin

      /// <summary>
      /// The first read builds the ID from GuidUtils.DnsNamespace and the type's full name, and the
      /// field caches it.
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
            return "Change the Stored Procedure [downloaders.GetDownloadersRange] to filter the deleted downloaders";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10555;
         }
      }

      /// <summary>
      /// Cached release date, set on first read when still default(DateTime).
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
      /// Shallow copy produced by MemberwiseClone.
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

            // OFFSET/FETCH requires the ORDER BY, and ordering by ID keeps pages stable. The range
            // is 1-based and inclusive: @RangeFrom 11 and @RangeTo 20 skip 10 rows and fetch 10,
            // giving rows 11 to 20. @Total counts the same Deleted = 0 rows, so it matches the set
            // being paged.
            const string COMMAND_TEXT = "ALTER PROCEDURE [downloaders].[GetDownloadersRange]"
                                      + "     \r\n"
                                      + "   @RangeFrom int = 0,\r\n"
                                      + "   @RangeTo int = 0,\r\n"
                                      + "   @Total int OUTPUT   \r\n"
                                      + "   AS\r\n"
                                      + "BEGIN\r\n   SET NOCOUNT ON; "
                                      + "  \r\n"
                                      + "    SELECT * FROM Downloaders WHERE Deleted = 0 ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY  "
                                      + " \r\n"
                                      + "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Downloaders WHERE Deleted = 0); "
                                      + "  \r\n"
                                      + "END;";

            // Blocks until the ALTER completes, then returns the helper's result.
            var executeCommandAsyncTask = DatabaseUtils.ExecuteNonQuery(connection, COMMAND_TEXT);

            executeCommandAsyncTask.Wait();
            return executeCommandAsyncTask.Result;
         }
         catch (Exception exc)
         {
            // Exceptions are turned into false.
            return false;
         }
      }
      #endregion
   }
}
