/*
 * Adds a stored procedure that returns one page of non-deleted dbo.CKeys rows for an installation
 * and system, and reports the full match count through an output parameter. The plugin properties
 * follow the same lazy-cache pattern for ID and ReleaseDateTime. ApplyUpdate rejects a connection
 * that is not ready, runs the CREATE synchronously and returns false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   public class Update10654 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Stays default(Guid) until ID is first read.
      /// </summary>
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            if (this._Guid == default(Guid))
            {
               // Derived from the type name, so the value is the same on each run for this class.
               this._Guid = GuidUtils.Create(
                  GuidUtils.DnsNamespace, 
                  this.GetType()
                  .ToString()
                  );
            }

            return this._Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Add the sotred procedure [cKeys].[GetCKeysRangeBySystem]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10654;
         }
      }


      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2016, 2, 24);
            }

            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy: the cached ID and release date carry over to the clone.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(
         object connection
      )
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // RangeFrom and RangeTo are 1-based and inclusive. For RangeFrom 11 and RangeTo 20,
            // OFFSET skips 10 rows and FETCH takes 20 - 11 + 1 = 10. The ORDER BY keeps pages
            // stable across calls. @Total counts every matching non-deleted row, whatever the
            // range.
            String SQLCommand = "CREATE PROCEDURE [cKeys].[GetCKeysRangeBySystem] \r\n   @IDInstallation int = -1,\r\n    @IDSystem int = -1,\r\n   @RangeFrom int = 0,\r\n   @RangeTo int = 0,\r\n   @Total int OUTPUT   \r\n   AS\r\nBEGIN\r\n   SET NOCOUNT ON;   \r\n   SELECT * FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) \r\n    ORDER BY IDInstallation, IDSystem, CKeyType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));\r\nEND;";

            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            // Blocks until the command completes. A failure raised by the task lands in the catch.
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Any exception becomes false rather than propagating to the caller.
            return false;
         }
      }
   }
}
