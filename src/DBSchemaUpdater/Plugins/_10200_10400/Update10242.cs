/*
 * Widens the Notes column of the Users table to nvarchar(MAX), the column that the user field
 * lookup returns for code 6. The metadata exposes version 10242 and a fixed release date, and
 * Applied state is forwarded to the base class. ApplyUpdate runs a single ALTER TABLE on a ready
 * connection, waits for it, and returns false on any exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   [Serializable]
   public class Update10242 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();
      private DateTime _ReleaseDateTime = new DateTime();

      #region Properties
      public override Guid ID
      {
         get
         {
            // Computed once from the type name and cached.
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
            return "Change User Notes to nvarchar(65535)";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10242;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2015, 11, 10);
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
         // Shallow copy carrying the cached fields.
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
            // The table is named without a schema, so the connection's default schema resolves it.
            // It does not go through GetDBTableName.
            string lstrCommandText =
               "ALTER TABLE Users ALTER COLUMN Notes nvarchar(MAX);";
            #endregion Create Statement Code

            var loTask = DatabaseUtils.ExecuteNonQuery(connection, lstrCommandText);
            // Waits so the column change is finished when the method returns.
            loTask.Wait();

            return loTask.Result;
         }
         catch
         {
            // Any error becomes false.
            return false;
         }
      }
   }
}
