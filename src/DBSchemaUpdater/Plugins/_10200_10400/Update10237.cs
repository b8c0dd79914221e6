/*
 * Rewrites the installation-level options writer so it inserts or updates only the row with IDUser
 * 0 and an empty IDComputer. Without that restriction, computer rows and user rows for the same
 * installation would be matched and overwritten. Metadata marks it as version 10237, and Applied
 * state sits in the base class. ApplyUpdate sends the ALTER text through the shared database
 * helper, waits for it, and converts exceptions to false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   [Serializable]
   public class Update10237 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();
      private DateTime _ReleaseDateTime = new DateTime();

      #region Properties
      public override Guid ID
      {
         get
         {
            // Cached after the first computation from the type name.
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
            return "Alter procedure [customization].[SetInstallationSetupOptions]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10237;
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
      /// Passes Applied straight through to the base class.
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
         // Shallow copy; value-type fields are duplicated.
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
            // Example: installation 5 with existing rows (5, 0, '') and (5, 0, 'PC1'). A call
            // updates only the first row, leaving the computer row alone. If no matching row
            // exists, one is inserted with IDUser 0 and IDComputer ''. A null @SetupOptions stores
            // NULL.
            string lstrCommandText = @"ALTER PROCEDURE [customization].[SetInstallationSetupOptions]
   @IDInstallation int = 0,
   @SetupOptions varbinary(4000) = null
AS
BEGIN
   SET NOCOUNT OFF;

   IF NOT EXISTS (SELECT [IDInstallation] FROM dbo.SetupOptions WHERE ([IDInstallation] = @IDInstallation) AND [IDUser] = 0 AND (IDComputer = ''))
      BEGIN         
         INSERT INTO dbo.SetupOptions (IDInstallation, IDUser, Options, IDComputer) 
         VALUES (@IDInstallation, 0, @SetupOptions, '')                              
      END
   ELSE
      BEGIN
         UPDATE dbo.SetupOptions SET
         IDInstallation = @IDInstallation,
         IDUSer = 0,
         Options = @SetupOptions,
            IDComputer = ''
         WHERE IDInstallation = @IDInstallation AND IDUser = 0 AND (IDComputer = '')
      END
END;";
            #endregion Create Statement Code

            var loTask = DatabaseUtils.ExecuteNonQuery(connection, lstrCommandText);
            // Blocks until the ALTER has finished.
            loTask.Wait();

            return loTask.Result;
         }
         catch
         {
            // Exceptions are swallowed and reported as false.
            return false;
         }
      }
   }
}
