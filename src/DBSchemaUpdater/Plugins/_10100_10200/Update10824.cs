/*
 * Holds the schema step that redefines a stored procedure answering whether a key group contains
 * any key counted as programmed. The SQL is fixed text with no values spliced in, and the
 * procedure itself takes installation, system and group IDs as parameters defaulting to 0.
 * ApplyUpdate verifies the connection, runs the ALTER synchronously and reports success as a bool,
 * turning failures and exceptions into false. The cached ID and release date follow the same
 * compute-on-first-read pattern as the sibling steps.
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
   /// Schema step 10824: replaces the procedure that reports 1 when any key in the group counts as
   /// programmed, and 0 otherwise.
   /// </summary>
   public class Update10824 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Shallow copy via MemberwiseClone; the clone carries the current field values, including
      /// any cached ID or release date.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)base.MemberwiseClone();
      }

      private Guid _Guid;
      /// <summary>
      /// Name-based ID built from the full type name, computed on the first read and kept in _Guid.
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
      /// Forwards to the base class, so the interface view and the base type share one applied
      /// flag.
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
            return "Edit Stored procedure [keyGroups].[CheckIfAnyElectronicKeyProgrammed]";
         }
      }

      /// <summary>
      /// Step number, matching the class name.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10824;
         }
      }

      private DateTime _ReleaseDateTime;
      /// <summary>
      /// Cached after the first read, with default(DateTime) as the not-yet-set marker.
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
      
      /// <summary>
      /// The ALTER only replaces the procedure text; the EXISTS check it defines runs later, when
      /// callers execute the procedure. In that check, SELECT TOP 1 1 inside EXISTS lets the server
      /// stop at the first matching key, and the answer comes back as a one-row result set holding
      /// 1 or 0. For example, a group whose only key has Lockings 6 returns 1, since 6 &amp; 2 is
      /// 2.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // No SQL is sent when the connection is not ready; the method returns false after a
            // debug assert.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               Debug.Assert(false);
               return false;
            }

            // A key counts as programmed when it has a CLIQ group or ID above zero,
            // ProgrammingInfo_Mode 2, or Lockings bit 2. This rule matches the one in SetDeleted
            // (10826).
            string Query =
            "ALTER PROCEDURE [keyGroups].[CheckIfAnyElectronicKeyProgrammed]                               "+Environment.NewLine+
            "   @IDInstallation int = 0,                                                                   "+Environment.NewLine+
            "    @IDSystem int = 0,                                                                        "+Environment.NewLine+
            "    @IDKeyGroup int = 0                                                                       "+Environment.NewLine+
            "AS                                                                                            "+Environment.NewLine+
            "BEGIN                                                                                         "+Environment.NewLine+
            "   SET NOCOUNT ON;                                                                            "+Environment.NewLine+
            "                                                                                              "+Environment.NewLine+
            "   IF EXISTS                                                                                  "+Environment.NewLine+
            "         (SELECT TOP 1 1 from dbo.ElectronicKeys where                                        "+Environment.NewLine+
            "         (IDInstallation = @IDInstallation) AND                                               "+Environment.NewLine+
            "         (IDSystem = @IDSystem) AND                                                           "+Environment.NewLine+
            "         (IDKeyGroup = @IDKeyGroup) AND                                                       "+Environment.NewLine+
            "         (                                                                                    "+Environment.NewLine+
            "            (CLIQIdentity_Group > 0) OR                                                       "+Environment.NewLine+
            "            (CLIQIdentity_ID > 0) OR                                                          "+Environment.NewLine+
            "            (ProgrammingInfo_Mode = 2) OR                                                     "+Environment.NewLine+
            "            ((Lockings & 2) <> 0))                                                            "+Environment.NewLine+
            "         )                                                                                    "+Environment.NewLine+
            "         SELECT 1                                                                             "+Environment.NewLine+
            "      ELSE                                                                                    "+Environment.NewLine+
            "         SELECT 0                                                                             "+Environment.NewLine+
            "                                                                                              "+Environment.NewLine+
            "                                                                                              "+Environment.NewLine+
            "END;                                                                                          "+Environment.NewLine;
            
            // Runs the ALTER as a single command; because the procedure body sets NOCOUNT ON, its
            // callers get only the 1 or 0 row and no rows-affected messages.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // Waits synchronously; if the task faults, Wait throws and the catch returns false.
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Any exception ends here; debug builds stop at the assert, and release builds return
            // false.
            Debug.Assert(false);
            return false;
         }
      }

   }
}
