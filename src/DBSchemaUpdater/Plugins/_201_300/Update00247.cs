/*
 * Redefines procedure [bootloaders].[GetBootloadersByType] as schema step 247 so it returns the
 * non-deleted rows of dbo.Bootloaders for one type, sorted by ID. ApplyUpdate checks the
 * connection, runs the ALTER statement through DatabaseUtils.ExecuteNonQuery, waits for it and
 * reports success as a bool.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Windows;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
   public class Update00247 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Holds the empty Guid until ID computes the real value and caches it here.
      /// </summary>
      private Guid _Guid = new Guid();

      public override System.Guid ID
      {
         get
         {
            if (_Guid == new Guid())
            {
               // Built from the full type name, so the ID follows the class's name and namespace.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }
      
      public override string Description
      {
         get { return "Edit Stored Procedure [bootloaders].[GetBootloadersByType] to get them sorted by ID " ; }
      }

      public override int SchemaVersion
      {
         get { return 247; }
      }

      private DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if(_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2014, 8, 19);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      #region IDatabaseUpdatePlugin Members

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // ALTER needs the procedure to exist already. The text has no braces, so Format
            // returns it unchanged.
            string query = string.Format(@"ALTER PROCEDURE [bootloaders].[GetBootloadersByType]
@BootloaderType int = 0
AS
BEGIN
SET NOCOUNT ON;
   SELECT * FROM dbo.Bootloaders WHERE (BootloaderType = @BootloaderType) AND (Deleted = 0) ORDER BY ID
END;");

            var getTask = DatabaseUtils.ExecuteNonQuery(connection, query);
            getTask.Wait();
            return getTask.Result;
         }
         catch
         {
            // Any exception, including one raised by Wait, is turned into false.
            return false;
         }
      }

    

      #endregion
   }
}
