/*
 * Changes the AAKeys Marking column to nchar(25) as schema step 10260. Because nchar is fixed
 * width, a stored marking of 'K1' fills all 25 characters, with 23 trailing spaces. ID and
 * ReleaseDateTime are computed on first read and kept in fields. ApplyUpdate checks the
 * connection, runs the ALTER TABLE command, waits for it and returns its boolean, or false on any
 * exception.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   public class Update10260 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Members
      // I don't use lazy here beacasue I want to prevent all plugins creation during initialization.
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties
      public override Guid ID
      {
         get
         {
            // The Guid is built once from the runtime type name and reused, with default(Guid)
            // meaning not yet built.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Change AAKeys Marking to nchar(25)";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10260;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 11, 19);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion

      #region Public Methods
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // A connection that fails this check leaves the schema unchanged and yields false.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            string sqCommand = @"ALTER TABLE AAKeys ALTER COLUMN Marking nchar(25);";

            var result = DatabaseUtils.ExecuteNonQuery(connection, sqCommand);
            // Waiting makes the outcome available before returning. An exception from the task
            // surfaces here and is caught below.
            result.Wait();

            return result.Result;
         }
         catch
         {
         }

         return false;
      }

      #region for Migrate
      /// <summary>
      /// Forwards to the base class so both views of this plugin share one Applied state.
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
      #endregion
   }
}
