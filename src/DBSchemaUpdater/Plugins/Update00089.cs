/*
 * Registers schema step 89, which creates a stored procedure that counts the key groups of one
 * system within one installation. ApplyUpdate verifies the connection, sends the CREATE PROCEDURE
 * text, waits for it and returns its result, mapping exceptions to false. ID and ReleaseDateTime
 * are lazily cached in private fields.
 */
using System;
using System.Threading.Tasks;
using Utilities;

using Interfaces.Entities;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins
{
   public class Update00089 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Variables
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties / Methods
      /// <summary>
      /// Computed from the type's full name once and then returned from _Guid.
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
            return "Add [keyGroups].[GetNumKeyGroups] stored Procedure";
         }
      }

      public override int SchemaVersion
      {
         get { return 89; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2014, 7, 25);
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

            // COUNT(*) always produces one row, so a system without key groups returns 0.
            // Parameters left out default to 0, which matches installation 0 and system 0. The
            // table is referenced as dbo.KeyGroups directly. The leading newline does not stop
            // CREATE PROCEDURE from being the first statement of the batch.
            string executeCommand = string.Format(System.Environment.NewLine +
               "CREATE PROCEDURE [keyGroups].[GetNumKeyGroups]" + System.Environment.NewLine +
               "   @IDInstallation int = 0," + System.Environment.NewLine +
               "   @IDSystem int = 0" + System.Environment.NewLine +
               "AS" + System.Environment.NewLine +
               "BEGIN   " + System.Environment.NewLine +
               "   SET NOCOUNT ON;    " + System.Environment.NewLine +
               "   SELECT COUNT (*) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)" + System.Environment.NewLine +
               "END");

            // The existing procedure name makes a repeated CREATE fail on SQL Server.
            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, executeCommand);

            // Synchronous wait; a faulted task throws here and is caught below.
            task.Wait();

            return task.Result;
         }
         catch
         {
            // Every failure, including one thrown by Wait, is reported as false.
            return false;
         }
      }
      #endregion

      #region IDatabaseUpdatePlugin Members
      /// <summary>
      /// Shares the base class's Applied flag.
      /// </summary>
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
