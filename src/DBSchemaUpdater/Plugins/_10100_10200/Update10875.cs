/*
 * Schema update plugin that redefines aaKeys.DeleteAAKey so it physically deletes one AAKeys row
 * by ID, returning whether the ALTER command succeeded.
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
   public class Update10875 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
         get { return "Change the store procedures [aaKeys].[DeleteAAKey]"; }
      }

      public override int SchemaVersion
      {
         get { return 10875; }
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

      /// <summary>
      /// The clone carries the cached ID, the release date and the base state field by field.
      /// </summary>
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
         // Bails out with false when the connection cannot take a command yet.
         if (!connection.IsConnectionReadyForExecuteACommand())
            return false;

         // ALTER requires the procedure to exist already; otherwise the error becomes false.
         // Unlike SetDeleted from Update10874, this procedure removes the row outright. The
         // default ID of 0 deletes only a row whose ID is 0, and NOCOUNT OFF reports how many rows
         // went.
         String Command =
            "ALTER PROCEDURE [aaKeys].[DeleteAAKey]\r\n" +
            "@ID int = 0\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT OFF;\r\n" +
            "    DELETE FROM AAKeys WHERE (ID = @ID)\r\n" +
            "END;";

         var commandTask = connection.ExecuteNonQuery(Command);
         // Blocking wait; exceptions from the task land in the catch.
         commandTask.Wait();

         return commandTask.Result;
         }
         catch
         {
            return false;
         }
      } //ApplyUpdate      
   } //Update10875
} //DBSchemaUpdater.Plugins._10100_10200
