/*
 * Holds the schema step that redefines the stored procedure that sets a key group's Deleted flag
 * and, on request, handles the group's keys in the same call. ApplyUpdate sends one fixed ALTER
 * PROCEDURE text over the caller's connection, waits for it and returns whether it succeeded;
 * failures and exceptions both end as false. The procedure it defines runs its statements in
 * order: the group flag first, then the keys, then a recount written back to the group. ID and
 * release date are computed on first read and cached, and the applied properties pass through to
 * the base class.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;




namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Schema step 10826: replaces the procedure that flags or unflags a key group as deleted and
   /// can also handle its keys.
   /// </summary>
   public class Update10826 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {

      /// <summary>
      /// Shallow copy via MemberwiseClone, carrying over the cached values and the base-class
      /// state.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)base.MemberwiseClone();
      }

      private Guid _Guid;
      /// <summary>
      /// Name-based ID built from the full type name, filled on first read and then returned from
      /// _Guid.
      /// </summary>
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

      /// <summary>
      /// Explicit implementation forwarding to the base flag, so both views see the same value.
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

      /// <summary>
      /// Forwards reads and writes of the applied timestamp to the base class.
      /// </summary>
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

      public override string Description
      {
         get
         {
            return "Edit Stored procedure [keyGroups].[SetDeleted]";
         }
      }

      /// <summary>
      /// Step number, matching the class name.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10826;
         }
      }

      private DateTime _ReleaseDateTime;
      /// <summary>
      /// Cached on first read; default(DateTime) marks the field as empty.
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 4, 11);
            }
            return _ReleaseDateTime;
         }
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // No SQL is sent on a connection that isn't ready; the method returns false after a
            // debug assert.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               Debug.Assert(false);
               return false;
            }

            // When SetAsDeleteChildElectronicKeys is 1, keys that look programmed (a CLIQ
            // identity, mode 2, or Lockings bit 2) only get the Deleted flag; the rest are meant
            // to be removed by the DELETE. The group total is then recounted, and that recount
            // includes keys that are only flagged. NOCOUNT OFF lets callers read the rows-affected
            // counts. The same test for a programmed key appears in
            // CheckIfAnyElectronicKeyProgrammed (10824), so the two should change together.
            string Query =
            "ALTER PROCEDURE [keyGroups].[SetDeleted]                                           "+Environment.NewLine+
            "   @IDInstallation int = 0,                                                        "+Environment.NewLine+
            "    @IDSystem int = 0,                                                             "+Environment.NewLine+
            "    @IDKeyGroup int = 0,                                                           "+Environment.NewLine+
            "   @Deleted bit = 0,                                                               "+Environment.NewLine+
            "   @SetAsDeleteChildElectronicKeys bit = 0                                         "+Environment.NewLine+
            "AS                                                                                 "+Environment.NewLine+
            "BEGIN                                                                              "+Environment.NewLine+
            "   SET NOCOUNT OFF;                                                                "+Environment.NewLine+
            "                                                                                   "+Environment.NewLine+
            "   UPDATE dbo.KeyGroups SET Deleted = @Deleted WHERE                               "+Environment.NewLine+
            "      (IDInstallation = @IDInstallation) AND                                       "+Environment.NewLine+
            "      (IDSystem = @IDSystem) AND                                                   "+Environment.NewLine+
            "      (ID = @IDKeyGroup)                                                           "+Environment.NewLine+
            "                                                                                   "+Environment.NewLine+
            "   IF (@SetAsDeleteChildElectronicKeys = 1)                                        "+Environment.NewLine+
            "   BEGIN                                                                           "+Environment.NewLine+
            "      UPDATE dbo.ElectronicKeys SET Deleted = @Deleted WHERE                       "+Environment.NewLine+
            "         (IDInstallation = @IDInstallation) AND                                    "+Environment.NewLine+
            "         (IDSystem = @IDSystem) AND                                                "+Environment.NewLine+
            "         (IDKeyGroup = @IDKeyGroup) AND                                            "+Environment.NewLine+
            "            ((CLIQIdentity_Group > 0) OR                                           "+Environment.NewLine+
            "            (CLIQIdentity_ID > 0) OR                                               "+Environment.NewLine+
            "            (ProgrammingInfo_Mode = 2) OR                                          "+Environment.NewLine+
            "            ((Lockings & 2) <> 0))                                                 "+Environment.NewLine+
            "                                                                                   "+Environment.NewLine+
            "      DELETE FROM dbo.ElectronicKeys WHERE                                         "+Environment.NewLine+
            "         (IDInstallation = @IDInstallation) AND                                    "+Environment.NewLine+
            "         (IDSystem = @IDSystem) AND                                                "+Environment.NewLine+
            "         (IDKeyGroup = @IDKeyGroup) AND                                            "+Environment.NewLine+
            "         (CLIQIdentity_Group = 0) AND                                              "+Environment.NewLine+
            "         (CLIQIdentity_ID = 0) AND                                                 "+Environment.NewLine+
            "         (ProgrammingInfo_Mode <> 2) AND                                           "+Environment.NewLine+
            "         ((Lockings & 2) = 0)                                                      "+Environment.NewLine+
            "                                                                                   "+Environment.NewLine+
            "      DECLARE @NewElectronicKeyQty Int;                                            "+Environment.NewLine+
            "                                                                                   "+Environment.NewLine+
            "      Set @NewElectronicKeyQty = (SELECT COUNT(1) FROM dbo.ElectronicKeys WHERE    "+Environment.NewLine+
            "         (IDInstallation = @IDInstallation) AND                                    "+Environment.NewLine+
            "         (IDSystem = @IDSystem) AND                                                "+Environment.NewLine+
            "         (IDKeyGroup = @IDKeyGroup))                                               "+Environment.NewLine+
            "                                                                                   "+Environment.NewLine+
            "      UPDATE dbo.KeyGroups SET TotalOfElectronicKeys = @NewElectronicKeyQty WHERE  "+Environment.NewLine+
            "         (IDInstallation = @IDInstallation) AND                                    "+Environment.NewLine+
            "         (IDSystem = @IDSystem) AND                                                "+Environment.NewLine+
            "         (ID = @IDKeyGroup)                                                        "+Environment.NewLine+
            "   END                                                                             "+Environment.NewLine+
            "                                                                                   "+Environment.NewLine+
            "END;                                                                               "+Environment.NewLine;

            // Sends the ALTER as one command; it replaces the procedure definition without running
            // it, and it needs the procedure to exist.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // Blocks until the command finishes; a faulted task makes Wait throw, and the catch
            // returns false.
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Catches every exception; debug builds stop here, and release builds return false.
            Debug.Assert(false);
            return false;
         }
      }

   }
}
