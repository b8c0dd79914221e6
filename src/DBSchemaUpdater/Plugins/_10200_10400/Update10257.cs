/*
 * Changes the Notes column of the Installations table to nvarchar(max) as schema step 10257. ID
 * and ReleaseDateTime compute their values on first read and keep them in private fields, with the
 * type's default value meaning not yet computed. ApplyUpdate returns false early when the
 * connection is not ready. Otherwise it runs a single ALTER TABLE statement and waits
 * synchronously for its boolean outcome, and any exception also ends in false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10200_10400
{
   public class Update10257 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            // Computed only while _Guid still holds default(Guid), so later reads return the
            // stored value without calling GuidUtils.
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
            return "Change Installations Notes to nvarchar(max)";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 10257;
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
            // No SQL is sent when this check fails, and the method reports false, the same as for
            // a thrown exception.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            string sqCommand = @"ALTER TABLE Installations ALTER COLUMN Notes nvarchar(max);";

            var result = DatabaseUtils.ExecuteNonQuery(connection, sqCommand);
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
      /// Explicit interface members forward to the base class, so reads through the interface and
      /// through DatabaseUpdatePluginBase see one Applied flag and one AppliedDateTime.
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
