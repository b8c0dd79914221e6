/*
 * Schema update 643 adds a SystemCylinderType tinyint column to the Systems table. ApplyUpdate
 * checks the connection, builds a single ALTER TABLE command and waits for it to finish. It
 * returns the command's result, or false on any exception.
 */
using DataModel;
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._601_700
{
    using Utils = DBSchemaUpdater.Utils.Misc;
   public class Update00643 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // _Guid and _ReleaseDateTime stay default until first read. Each getter fills its
            // field once and returns the cached value afterwards.
            if (_Guid == default(Guid))
            {
               _Guid = Utils.GuidUtils.Create(Utils.GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }
      public override string Description { get { return "Add the field SystemCylinderType to the Systems table"; } }
      public override Int32 SchemaVersion { get { return 643; } }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 3, 26);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         return ((IDatabaseUpdatePlugin)base.MemberwiseClone());
      }
      public override Boolean ApplyUpdate(Object connection)
      {
         try
         {
            // No SQL is sent when the connection is not ready; the method just returns false.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // GetDBTableName supplies the table name for the Systems type into {0}. Because the
            // column is NOT NULL with DEFAULT 1, SQL Server fills existing rows with 1. Running
            // this again fails because the column already exists, and the method then returns
            // false.
            String sqlCommand = string.Format("ALTER TABLE {0} ADD SystemCylinderType TinyInt NOT NULL DEFAULT 1;", DatabaseUtils.GetDBTableName(nameof(Systems)));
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
