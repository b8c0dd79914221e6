/*
 * Holds one schema step that rewrites an existing SQL Server stored procedure by sending a fixed
 * ALTER PROCEDURE text over a connection the caller supplies. The plugin's identity, step number,
 * description and release date are exposed as properties, and ID and ReleaseDateTime are computed
 * on first read and then cached in private fields. ApplyUpdate checks the connection, runs the
 * command synchronously and turns every failure into false, so callers learn of problems only from
 * the return value and, in debug builds, from assertions.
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
   /// Schema step 10823: replaces the procedure that hard-deletes a key group and, optionally,
   /// every key in it.
   /// </summary>
   public class Update10823 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Returns a shallow copy made by MemberwiseClone, so the copy starts with the same field
      /// values as this object, including any cached ID and release date.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)base.MemberwiseClone();
      }

      private Guid _Guid;
      /// <summary>
      /// Computed once from the full type name; the default Guid value marks the field as not yet
      /// filled, so the first read fills it and later reads return the stored value.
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
      /// Explicit interface implementation that forwards to the base class, so reads and writes
      /// through IDatabaseUpdatePlugin and through the base type use the same value.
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
      /// Like Applied, forwards both reads and writes to the base class, so both views share one
      /// timestamp.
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
            return "Edit Stored procedure [keyGroups].[DeleteKeyGroupByID]"; 
         }
      }

      /// <summary>
      /// Step number for this change; it matches the number in the class name.
      /// </summary>
      public override int SchemaVersion
      {
         get
         {
            return 10823;
         }
      }

      private DateTime _ReleaseDateTime;
      /// <summary>
      /// Filled on first read and then cached, using the same default-value check as ID.
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               // This release date is earlier than the date on steps 10824 to 10828.
               _ReleaseDateTime = new DateTime(2016, 4, 8);
            }
            return _ReleaseDateTime;
         }
      }
      
      /// <summary>
      /// Returns false, without throwing, when the connection is not ready, when the command
      /// reports failure, or when anything throws. The ALTER needs the procedure to exist already
      /// on the target database.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Checked before the command is built, so no SQL is sent on a connection that isn't
            // ready.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               // Stops debug builds here; release builds skip the assert and just return false.
               Debug.Assert(false);
               return false;
            }

            // The group row is deleted first and the keys afterwards, with no transaction, so if
            // the key delete fails the keys are left without their group. With
            // DeleteChildElectronicKeys at 0 the group's keys are not touched. NOCOUNT OFF returns
            // the rows-affected counts to callers.
            string Query =
            "ALTER PROCEDURE [keyGroups].[DeleteKeyGroupByID]                                    "+Environment.NewLine +
            "   @IDInstallation int = 0,                                                         "+Environment.NewLine +
            "    @IDSystem int = 0,                                                              "+Environment.NewLine +
            "    @IDKeyGroup int = 0,                                                            "+Environment.NewLine +
            "   @DeleteChildElectronicKeys bit = 0                                               "+Environment.NewLine +
            "AS                                                                                  "+Environment.NewLine +
            "BEGIN                                                                               "+Environment.NewLine +
            "   SET NOCOUNT OFF;                                                                 "+Environment.NewLine +
            "                                                                                    "+Environment.NewLine +
            "   DELETE FROM dbo.KeyGroups WHERE                                                  "+Environment.NewLine +
            "      (IDInstallation = @IDInstallation) AND                                        "+Environment.NewLine +
            "      (IDSystem = @IDSystem) AND                                                    "+Environment.NewLine +
            "      (ID = @IDKeyGroup)                                                            "+Environment.NewLine +
            "                                                                                    "+Environment.NewLine +
            "   IF (@DeleteChildElectronicKeys = 1)                                              "+Environment.NewLine +
            "   BEGIN                                                                            "+Environment.NewLine +
            "      DELETE FROM dbo.ElectronicKeys WHERE                                          "+Environment.NewLine +
            "         (IDInstallation = @IDInstallation) AND                                     "+Environment.NewLine +
            "         (IDSystem = @IDSystem) AND                                                 "+Environment.NewLine +
            "         (IDKeyGroup = @IDKeyGroup)                                                 "+Environment.NewLine +
            "   END                                                                              "+Environment.NewLine +
            "                                                                                    "+Environment.NewLine +
            "END;                                                                                "+Environment.NewLine + 
                                                                                                   
            "";  
            // Sends the whole procedure text as one command; running it replaces the procedure
            // definition and does not run the delete.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            // Blocks until the command finishes; a faulted task makes Wait throw an
            // AggregateException, which the catch below turns into false.
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Catches every exception type, including failures from Wait and from the readiness
            // check.
            Debug.Assert(false);
            return false;
         }
      }

      /// <summary>
      /// Parameterless constructor that sets nothing; the cached fields keep their default values
      /// until first read.
      /// </summary>
      public Update10823()
      {
      }
   }
}
