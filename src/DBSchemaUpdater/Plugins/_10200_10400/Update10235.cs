/*
 * Creates a lookup procedure that returns the options stored for one computer within an
 * installation, reading rows with IDUser 0. This is the counterpart of the user-level and
 * installation-level lookups. The rest of the class carries the standard update metadata for
 * version 10235 and forwards Applied state to the base class. ApplyUpdate runs the CREATE text
 * once on a ready connection and returns false if anything throws.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   [Serializable]
   public class Update10235 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();
      private DateTime _ReleaseDateTime = new DateTime();

      #region Properties
      public override Guid ID
      {
         get
         {
            // Computed on first use from the type name, then cached.
            if (_Guid == new Guid())
            {
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Create procedure [setupOptions].[GetComputerSetupOptions]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10235;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2015, 11, 2);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Forwards Applied to the base class.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get
         {
            return base.Applied;
         }
         set
         {
            base.Applied = value;
         }
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get
         {
            return base.AppliedDateTime;
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy that keeps the cached ID and date.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }
      #endregion

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
            {
               return false;
            }

            #region Create Statement Code
            // @IDComputer has no default, so callers must always pass it, while @IDInstallation
            // falls back to 0. The filter uses the installation-and-computer column pair indexed
            // by Update10232. CREATE fails if the procedure already exists, and the method then
            // returns false.
            string lstrCommandText = @"CREATE PROCEDURE [setupOptions].[GetComputerSetupOptions] 
   @IDInstallation int = 0,
    @IDComputer varchar(25)
AS
BEGIN
   SET NOCOUNT ON;
   SELECT Options FROM dbo.SetupOptions WHERE (IDInstallation = @IDInstallation) AND (IDComputer = @IDComputer) AND (IDUser = 0) 
END;";
            #endregion Create Statement Code

            var loTask = DatabaseUtils.ExecuteNonQuery(connection, lstrCommandText);
            // Blocks for completion before reading Result.
            loTask.Wait();

            return loTask.Result;
         }
         catch
         {
            // Errors are not rethrown; the step just reports false.
            return false;
         }
      }
   }
}
