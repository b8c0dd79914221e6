/*
 * Creates the write side for per-computer setup options: a procedure that inserts or updates one
 * row for an installation and computer pair. The row is always stored with IDUser 0. The class
 * carries the usual ID, description, version 10236 and release date metadata and keeps Applied
 * state in the base class. ApplyUpdate runs the CREATE statement synchronously and returns false
 * on a connection that is not ready or on any exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   [Serializable]
   public class Update10236 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();
      private DateTime _ReleaseDateTime = new DateTime();

      #region Properties
      public override Guid ID
      {
         get
         {
            // Derived once from the type's full name and cached.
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
            return "Create procedure [customization].[SetComputerSetupOptions]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10236;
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
      /// Applied is stored by the base class; this only forwards.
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
         // Member-wise copy, so the cached ID and date move with the clone.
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
            // The existence test and the UPDATE filter only on installation and computer, not on
            // IDUser. A matching row with any IDUser is therefore overwritten and its IDUser reset
            // to 0. Example: first call with (5, 'PC1', data) inserts (5, 0, data, 'PC1'); a
            // second call updates that row. Omitting @SetupOptions stores NULL. NOCOUNT OFF keeps
            // affected-row counts in the results.
            string lstrCommandText = @"CREATE PROCEDURE [customization].[SetComputerSetupOptions]
   -- Add the parameters for the stored procedure here
   @IDInstallation int = 0,
   @IDComputer varchar(25),
   @SetupOptions varbinary(4000) = null
AS
BEGIN
   SET NOCOUNT OFF;

   IF NOT EXISTS (SELECT [IDInstallation] FROM dbo.SetupOptions WHERE ([IDInstallation] = @IDInstallation) AND [IDComputer] = @IDComputer)
      BEGIN         
         INSERT INTO dbo.SetupOptions (IDInstallation, IDUser, Options, IDComputer) 
         VALUES (@IDInstallation, 0, @SetupOptions, @IDComputer)                              
      END
   ELSE
      BEGIN
         UPDATE dbo.SetupOptions SET
         IDInstallation = @IDInstallation,
            IDUser = 0,
         Options = @SetupOptions,
            IDComputer = @IDComputer
         WHERE IDInstallation = @IDInstallation AND IDComputer = @IDComputer
      END
END;";
            #endregion Create Statement Code

            var loTask = DatabaseUtils.ExecuteNonQuery(connection, lstrCommandText);
            // Waits so the returned value reflects the finished command.
            loTask.Wait();

            return loTask.Result;
         }
         catch
         {
            // All failures map to false.
            return false;
         }
      }
   }
}
