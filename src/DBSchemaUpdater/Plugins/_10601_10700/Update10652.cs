/*
 * Schema step 10652 replaces the body of the existing users paging procedure by sending one ALTER
 * PROCEDURE batch. The ID and release date are computed on first read and cached in the private
 * fields, which Clone carries over. ApplyUpdate returns false on an unready connection or on any
 * exception, and otherwise returns the result of the ExecuteNonQuery task it waits on.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   /// <summary>
   /// Schema step 10652: extends the user paging procedure so it also returns the version of the
   /// users list.
   /// </summary>
   public class Update10652 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            // A zero Guid means the ID is not computed yet; it is then built from this type's full
            // name and stored.
            if (this._Guid == default(Guid))
            {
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
            return "Alter PROCEDURE [users].[GetUsersRangeByInstallation]  ";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10652;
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
         // Shallow copy: the cached ID and date come along with it.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(
         object connection
      )
      {
         try
         {
            // Checked first so no command is attempted on a connection that is not ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Paging is 1-based and includes both ends: RangeFrom 1 and RangeTo 25 give rows 1 to
            // 25. The list version is read for system 0 and list 2; a missing row gives 0 instead
            // of NULL. This depends on dbo.ListRecordVersion existing.
            String SQLCommand = " ALTER PROCEDURE [users].[GetUsersRangeByInstallation] \r\n   @IDInstallation int = -1,\r\n   @RangeFrom int = 0,\r\n   @RangeTo int = 0,\r\n   @Total int OUTPUT,\r\n   @ListRecordVersion int OUTPUT\r\n    \r\n   AS\r\nBEGIN\r\n   SET NOCOUNT ON;   \r\n   SELECT * FROM Users WHERE IDInstallation = @IDInstallation and Deleted = 0 ORDER BY IDInstallation, UserType, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Users WHERE IDInstallation = @IDInstallation and Deleted = 0 );\r\n    SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND idsystem = 0 AND IDList = 2);\r\n    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 \r\nEND ; ";

            // ALTER PROCEDURE requires the procedure to exist already. Both @Total and
            // @ListRecordVersion are OUTPUT parameters without defaults, so every caller must pass
            // them. @Total counts all non-deleted users of the installation, whatever the page
            // bounds.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Exceptions are turned into false, so the caller gets a single failure signal.
            return false;
         }
      }
   }
}
