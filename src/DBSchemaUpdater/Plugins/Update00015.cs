/*
 * Registers schema step 15, which creates a stored procedure that returns the active hand-out rows
 * for one key holder within one installation. ApplyUpdate returns false when the connection is not
 * ready. Otherwise it runs the CREATE PROCEDURE text synchronously and returns the executor's
 * result, and any exception becomes false. ID and ReleaseDateTime are computed on first read and
 * then cached.
 */
using System;
using System.Threading.Tasks;
using Utilities;

using Interfaces.Entities;
using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins
{
   public class Update00015 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Variables
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public Properties / Methods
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
            return "Add the [handOutInItems.GetHandOutItemsByKeyHolder] stored procedure";
         }
      }

      public override int SchemaVersion
      {
         get { return 15; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2014, 7, 9);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy: the clone carries the cached ID and release date along with whatever the
         // base class holds, and it shares any referenced objects.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // {0} becomes the table name that GetDBTableName resolves for "HandOutInItems". Rows
            // whose Active is anything but 1 are left out. Because both parameters default to 0, a
            // call without them matches only rows stored with installation 0 and key holder 0.
            string executeCommand = string.Format("CREATE PROCEDURE [handOutInItems].[GetHandOutItemsByKeyHolder]   " + System.Environment.NewLine +
               "   @IDInstallation int = 0," + System.Environment.NewLine +
               "   @IDKeyHolder int = 0" + System.Environment.NewLine +
               "AS" + System.Environment.NewLine +
               "BEGIN   " + System.Environment.NewLine +
               "   SET NOCOUNT ON;" + System.Environment.NewLine +
               "   SELECT * FROM {0} WHERE IDInstallation = @IDInstallation AND IDKeyHolder = @IDKeyHolder AND Active = 1" + System.Environment.NewLine +
               "END;", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("HandOutInItems"));

            Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, executeCommand);

            // Waiting keeps ApplyUpdate synchronous, so Result below is already final when it is
            // read.
            task.Wait();

            return task.Result;
         }
         catch
         {
            return false;
         }
      }
      #endregion

      #region IDatabaseUpdatePlugin Members
      /// <summary>
      /// Reads and writes the base class's flag directly; this class keeps no copy of its own.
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
