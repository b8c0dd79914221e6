/*
 * Narrows the installation-wide setup options lookup to the single kind of row that has IDUser 0
 * and an empty IDComputer. This keeps it apart from user rows and computer rows. The metadata
 * properties identify the step as version 10234, and Applied state lives in the base class.
 * ApplyUpdate runs one ALTER PROCEDURE synchronously and reports success, or false on any
 * exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   [Serializable]
   public class Update10234 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();
      private DateTime _ReleaseDateTime = new DateTime();

      #region Properties
      public override Guid ID
      {
         get
         {
            // Lazily derives the ID from the type name on first access and keeps it afterwards.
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
            return "Alter procedure [setupOptions].[GetInstallationSetupOptions] to include IDComputer field";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10234;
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
      /// Pure pass-through to the base class's Applied.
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
         // Copies the object field by field; no state is shared except what the base class holds
         // by reference.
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
            // Example: with rows (5, 0, ''), (5, 3, '') and (5, 0, 'PC1'), a call with
            // @IDInstallation 5 returns only (5, 0, ''). If the parameter is omitted, installation
            // 0 is queried.
            string lstrCommandText = @"ALTER PROCEDURE [setupOptions].[GetInstallationSetupOptions] 
   @IDInstallation int = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT Options FROM dbo.SetupOptions WHERE (IDInstallation = @IDInstallation) AND (IDUser = 0) AND (IDComputer = '')
END;";
            #endregion Create Statement Code

            var loTask = DatabaseUtils.ExecuteNonQuery(connection, lstrCommandText);
            // Synchronous wait; the method must not return before the command has run.
            loTask.Wait();

            return loTask.Result;
         }
         catch
         {
            // Any exception collapses to false.
            return false;
         }
      }
   }
}
