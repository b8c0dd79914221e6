/*
 * Holds the schema step that redefines the stored procedure checking a key group for keys with
 * Lockings bit 4. It sends one fixed ALTER PROCEDURE text over the caller's connection and
 * reports, as a bool, whether that command succeeded. Identity, step number, description and
 * release date are read-only properties; ID and release date are computed on first read and
 * cached, while Applied and AppliedDateTime pass straight through to the base class.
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
   /// Schema step 10825: replaces the procedure that reports, as a single 1 or 0, whether any key
   /// in a group has Lockings bit 4 set, which the Description calls exported.
   /// </summary>
   public class Update10825 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Shallow copy; the new object starts with the same field values as this one.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)base.MemberwiseClone();
      }

      private Guid _Guid;
      /// <summary>
      /// Derived from the full type name, so it stays fixed while the class keeps its namespace and
      /// name; it is cached after the first read.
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
      /// Forwards to the base class, so setting it through the interface changes the base value
      /// too.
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
      /// Same forwarding as Applied, for the applied timestamp.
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
            return "Edit Stored procedure [keyGroups].[CheckIfAnyElectronicKeyExported]";
         }
      }

      /// <summary>
      /// Step number, matching the class name.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10825;
         }
      }

      private DateTime _ReleaseDateTime;
      /// <summary>
      /// Cached on first read; default(DateTime) means the field is not filled yet.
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
      /// In the procedure, only bit 4 of Lockings is tested. A key with Lockings 16 gives 16 &amp;
      /// 4 = 0 and doesn't count, while Lockings 6 gives 4 and makes the result 1. A group with no
      /// keys, or IDs that match no rows, returns 0.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Checked first, so no command is sent on a connection that isn't ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               Debug.Assert(false);
               return false;
            }

            // The answer is returned as a one-row result set, not as a return code, so callers
            // must read the row.
            string Query =
            "ALTER PROCEDURE [keyGroups].[CheckIfAnyElectronicKeyExported]                                 "+Environment.NewLine+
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
            "         ((Lockings & 4) <> 0))                                                               "+Environment.NewLine+
            "         SELECT 1                                                                             "+Environment.NewLine+
            "   ELSE                                                                                       "+Environment.NewLine+
            "         SELECT 0                                                                             "+Environment.NewLine+
            "                                                                                              "+Environment.NewLine+
            "                                                                                              "+Environment.NewLine+
            "END;                                                                                          "+Environment.NewLine;
            
            // Runs the ALTER as one command; it needs the procedure to exist already.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // Blocks until the command is done; a fault makes Wait throw, and the catch turns that
            // into false.
            task.Wait();
            return task.Result;
         }
         catch
         {
            Debug.Assert(false);
            return false;
         }
      }

      /// <summary>
      /// Empty constructor; no state is set until the properties are first read.
      /// </summary>
      public Update10825()
      {
      }
   }
}
