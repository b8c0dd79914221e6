/*
 * Registers schema step 17, which adds the CaseNo and PrivateNotes columns to the systems table.
 * ApplyUpdate verifies the connection, runs one ALTER TABLE statement synchronously and returns
 * its result, or false on any exception. The procedures redefined by Update00018 and Update00019
 * read these columns, so this step has to run before them.
 */
using System;
using System.Threading.Tasks;
using Utilities;

using Interfaces.Entities;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;



namespace DBSchemaUpdater.Plugins
{
   public class Update00017 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Variables
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties / Methods
      /// <summary>
      /// Built from the full type name on first read and then kept in _Guid.
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Adding the [CaseNo] and [PrivateNotes] fields to the Systems table";
         }
      }

      public override int SchemaVersion
      {
         get { return 17; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2014, 7, 16);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // Both columns allow NULL, so existing rows get NULL and no default is needed. A
            // second run fails, because SQL Server refuses to add a column whose name already
            // exists in the table.
            string executeCommand = string.Format("ALTER TABLE " +
            DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("Systems") +
            " ADD CaseNo Char(50) NULL, PrivateNotes Text NULL;");

            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, executeCommand);

            // Blocks until the ALTER completes, so the caller never sees a half-finished step as
            // success.
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Every exception ends here, including the AggregateException that Wait throws for a
            // faulted task.
            return false;
         }
      }
      #endregion

      #region IDatabaseUpdatePlugin Members
      bool IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      #endregion
   }
}
