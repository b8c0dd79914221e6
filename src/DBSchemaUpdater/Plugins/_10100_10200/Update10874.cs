/*
 * Schema update plugin that creates aaKeys.SetDeleted, which sets or clears the Deleted flag of
 * one AAKeys row by ID, and reports whether the CREATE command succeeded.
 */
using System;
using System.Reflection;
using CustomExceptions;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Interfaces;
using Utilities;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10874 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      Guid _Guid;
      DateTime _ReleaseDateTime;

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());            
            return _Guid;
         }
      }

      public override String Description
      {
         get { return "Create the store procedures [aaKeys].[SetDeleted]"; }
      }

      public override int SchemaVersion
      {
         get { return 10874; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 22);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }

      [Obfuscation(Feature = "renaming", Exclude = true)]
      public override bool ApplyUpdate(object connection)
      {
         try
         {
         if (!connection.IsConnectionReadyForExecuteACommand())
            return false;

         // This is a soft delete: the row stays, and the procedures from Update10869 and
         // Update10876 filter on Deleted = 0, so a flagged key drops out of their results. With
         // the defaults, a call without arguments targets ID 0 and clears the flag. An ID that
         // matches nothing changes no row and raises no error. NOCOUNT OFF lets the caller see the
         // affected row count.
         String Command =
            "CREATE PROCEDURE [aaKeys].[SetDeleted]   \r\n" + 
            "   @IDKey int = 0,\r\n" +
            "   @Deleted bit = 0\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT OFF;\r\n" +
            "   UPDATE AAKeys SET Deleted = @Deleted \r\n" +
            "   WHERE (ID = @IDKey) \r\n" + 
            "END;";

         var commandTask = connection.ExecuteNonQuery(Command);
         commandTask.Wait();

         // True only when the task reports that the command succeeded.
         return commandTask.Result;
         }
         catch
         {
            return false;
         }
      } //ApplyUpdate      
   } //Update10874
} //DBSchemaUpdater.Plugins._10100_10200
