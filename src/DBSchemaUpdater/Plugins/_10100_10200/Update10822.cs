/*
 * Creates the stored procedure [keyGroups].[SetDeleted]. It sets the Deleted bit on one key group
 * and, when asked, applies the same value to every electronic key in that group. The properties
 * identify and date the step. ApplyUpdate sends the CREATE text over the supplied connection,
 * waits for the execution and returns its bool result, or false when the connection is not ready
 * or an exception is thrown.
 */
using System;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// One schema step whose only state is two lazily filled caches.
   /// </summary>
   public class Update10822 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region fields...
      Guid _Guid;
      DateTime _ReleaseDateTime;
        #endregion //fields...

        #region properties...
      /// <summary>
      /// While _Guid holds its default, the value is computed from the DNS namespace and the full
      /// type name, then cached.
      /// </summary>
      public override Guid ID { get { if (this._Guid == default(Guid))
                        this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                     return this._Guid; } }
        public override string Description { get { return "Add stored procedure [keyGroups].[SetDeleted]"; } }
        public override int SchemaVersion { get { return (int)10822; } }
        /// <summary>
        /// The date is assigned on first read and returned unchanged afterwards.
        /// </summary>
        public override DateTime ReleaseDateTime { get { if (this._ReleaseDateTime == default(DateTime))
                        this._ReleaseDateTime = new DateTime(2016, 4, 8);
                     return this._ReleaseDateTime; } }
        #endregion //properties...

        #region constructor...
      public Update10822()
         : base()
      {
      }
        #endregion //constructor...

        #region methods...
      /// <summary>
      /// Shallow copy; hides the base Clone.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Inter versionsanderingen geen DatabaseStructureManager gebruikt
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The group row is updated first. When @SetAsDeleteChildElectronicKeys is 1, a second
            // UPDATE gives every ElectronicKeys row with IDKeyGroup = @IDKeyGroup the same Deleted
            // value. For example, @Deleted=0 with the child flag 1 restores the group and all its
            // keys. The two UPDATEs are separate statements, and NOCOUNT OFF reports a row count
            // for each. With the child flag at its default of 0, only the group changes.
            string creaStatement = "CREATE PROCEDURE [keyGroups].[SetDeleted]\r\n" +
                 "   @IDInstallation int = 0,\r\n"+
                 "    @IDSystem int = 0,\r\n" +
            "    @IDKeyGroup int = 0,\r\n" +
            "   @Deleted bit = 0,\r\n"+
            "   @SetAsDeleteChildElectronicKeys bit = 0\r\n"+
            "AS\r\n" +
          "BEGIN\r\n" +
             "   SET NOCOUNT OFF;   \r\n" +             
             "\r\n"+
             "   UPDATE dbo.KeyGroups SET Deleted = @Deleted WHERE\r\n"+
             "      (IDInstallation = @IDInstallation) AND\r\n"+
             "      (IDSystem = @IDSystem) AND\r\n"+
             "      (ID = @IDKeyGroup)\r\n"+
             "\r\n"+
             "   IF (@SetAsDeleteChildElectronicKeys = 1)\r\n"+
             "   BEGIN\r\n"+
             "      UPDATE dbo.ElectronicKeys SET Deleted = @Deleted WHERE\r\n"+
              "         (IDInstallation = @IDInstallation) AND\r\n"+
              "         (IDSystem = @IDSystem) AND\r\n"+
              "         (IDKeyGroup = @IDKeyGroup)\r\n"+
             "   END\r\n" +
             "   \r\n"+
            "END;";

            // Runs the CREATE, blocks until it finishes and hands back the task's bool.
            var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Every exception is reported only as false.
            return false;
         }
      }
        #endregion //methods...
   }
}
