/*
 * Adds a RecordVersion column to the customers table as schema step 10557. ApplyUpdate sends one
 * ALTER TABLE statement, waits for it and returns false if the connection is not ready or anything
 * throws.
 */
using System;
using System.Diagnostics.Contracts;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;


namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10557 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Implementation of IDatabaseUpdatePlugin

      /// <summary>
      /// Derived on first read from the type's full name via GuidUtils.Create and cached
      /// afterwards.
      /// </summary>
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Alter the Table CUSTOMERS   add  recordversion field";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10557;
         }
      }

      /// <summary>
      /// Set lazily to this step's fixed release date; default(DateTime) means not yet set.
      /// </summary>
      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 02, 04);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin) MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

            // The column is nullable with no default, so existing customer rows get NULL in it.
            // SQL Server rejects adding a column that already exists, so this step does not
            // succeed a second time.
            const string COMMAND_TEXT = " ALTER TABLE customers"
                                      + " ADD RecordVersion int NULL; ";

            var executeCommandAsyncTask = DatabaseUtils.ExecuteNonQuery(connection, COMMAND_TEXT);

            executeCommandAsyncTask.Wait();
            return executeCommandAsyncTask.Result;
         }
         catch (Exception exc)
         {
            // Exceptions are reported only as false.
            return false;
         }
      }
      #endregion
   }
}
