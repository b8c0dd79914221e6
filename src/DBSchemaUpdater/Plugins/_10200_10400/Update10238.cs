/*
 * Defines one versioned schema step that replaces the body of the SQL Server procedure
 * customization.SetUserSetupOptions. The properties identify the step: a GUID and a release date,
 * both computed on first read and cached in private fields, plus a fixed version number and a
 * description. The Applied and AppliedDateTime members pass straight through to the base class
 * state. ApplyUpdate checks the connection, runs the ALTER synchronously and reports success as a
 * bool, turning any exception into false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   /// <summary>
   /// One schema step that redefines the upsert for per-user setup options.
   /// </summary>
   [Serializable]
   public class Update10238 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Cached ID; it stays at its default until the ID getter first fills it.
      /// </summary>
      private Guid _Guid = new Guid();
      /// <summary>
      /// Cached release date, filled on the first read of ReleaseDateTime.
      /// </summary>
      private DateTime _ReleaseDateTime = new DateTime();

      #region Properties
      public override Guid ID
      {
         get
         {
            if (_Guid == new Guid())
            {
               // The input is the runtime type's full name, so the ID follows the namespace and
               // class name, not SchemaVersion; renaming or moving the class changes it.
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Alter procedure [customization].[SetUserSetupOptions]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10238;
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
      /// The explicit implementation forwards to the base, so interface-typed and base-typed
      /// callers read and write the same flag.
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

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the clone starts with the same cached ID, release
      /// date and applied state.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }
      #endregion

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // A connection that is not ready yields false without sending any SQL.
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
            {
               return false;
            }

            #region Create Statement Code
            // Rows are matched on installation, user and an empty IDComputer, so per-computer rows
            // for the same user are left untouched. When no row exists, an insert with an empty
            // computer is made. NULL options are allowed and stored as NULL.
            string lstrCommandText = @"ALTER PROCEDURE [customization].[SetUserSetupOptions]
   @IDInstallation int = 0,
   @IDUser int = 0,
   @SetupOptions varbinary(4000) = null
AS
BEGIN
   SET NOCOUNT OFF;

   IF NOT EXISTS (SELECT [IDInstallation] FROM dbo.SetupOptions WHERE ([IDInstallation] = @IDInstallation) AND [IDUser] = @IDUser AND ISNULL([IDComputer], '') = '')
      BEGIN         
         INSERT INTO dbo.SetupOptions (IDInstallation, IDUser, Options, IDComputer) 
         VALUES (@IDInstallation, @IDUser, @SetupOptions, '')                              
      END
   ELSE
      BEGIN
         UPDATE dbo.SetupOptions SET
         IDInstallation = @IDInstallation,
         IDUser = @IDUser,
         Options = @SetupOptions,
            IDComputer = ''
         WHERE IDInstallation = @IDInstallation AND IDUser = @IDUser AND ISNULL(IDComputer, '') = ''
      END
END;";
            #endregion Create Statement Code

            var loTask = DatabaseUtils.ExecuteNonQuery(connection, lstrCommandText);
            // The step blocks until the ALTER completes.
            loTask.Wait();

            // Result is read only after Wait, so it does not block here.
            return loTask.Result;
         }
         catch
         {
            // Any exception, including the AggregateException that Wait throws when the command
            // task faults, becomes false, so the caller sees only success or failure.
            return false;
         }
      }
   }
}
