/*
 * Drops the CLIQGo_AAKeyElectronicProductID column from the table that the Configuration type maps
 * to, as schema step 641. The ID, description, version and release date identify the step.
 * ApplyUpdate checks the connection, sends one ALTER TABLE, waits for it and returns its boolean
 * result. Any exception becomes false.
 */
using DataModel;
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._601_700
{
    using Utils = DBSchemaUpdater.Utils.Misc;
   public class Update00641 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Fields

      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #endregion Private Fields

      #region Public Properties

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // The ID is derived from the full type name on first read and cached in _Guid.
               // default(Guid) marks the field as not yet filled, so renaming or moving the class
               // changes the ID.
               _Guid = Utils.GuidUtils.Create(Utils.GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }
      public override string Description { get { return "Delete the field CLIQGo_AAKeyElectronicProductID from the Configuration table"; } }
      public override Int32 SchemaVersion { get { return 641; } }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 3, 24);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone makes a shallow copy, so the clone carries over whatever _Guid and
         // _ReleaseDateTime values were already cached.
         return ((IDatabaseUpdatePlugin)base.MemberwiseClone());
      }
      public override Boolean ApplyUpdate(Object connection)
      {
         try
         {
            // A connection that is not ready ends the step with false before any SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // SQL Server refuses to drop a column that still has a default constraint. Step 640
            // removes that constraint and therefore must run first.
            String sqlCommand = string.Format("ALTER TABLE {0} DROP COLUMN CLIQGo_AAKeyElectronicProductID;", DatabaseUtils.GetDBTableName(nameof(Configuration)));

            // Running this again after the column is gone raises an error, which is returned as
            // false.
            Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            executeNonQueryTask.Wait();

            return executeNonQueryTask.Result;
         }
         catch (Exception)
         {
            return false;
         }
      }

      #endregion Public Methods
   }
}
