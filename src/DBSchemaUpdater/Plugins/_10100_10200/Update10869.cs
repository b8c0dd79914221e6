/*
 * Schema update plugin that creates the stored procedure aaKeys.CanUserUseTokenKey, which tells
 * whether a given installation and user hold a usable key. ApplyUpdate checks the connection, runs
 * one CREATE PROCEDURE batch synchronously and reports success as a bool.
 */
using System;
using System.Linq;
using System.Reflection;
using CustomExceptions;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using Interfaces;
using Utilities;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10869 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
         get { return "Create sotred procedure [aaKeys].[CanUserUseTokenKey]"; }
      }

      public override int SchemaVersion
      {
         get { return 10869; }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 21);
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
         // Returns false without touching the database when the connection is not ready for a
         // command.
         if (!connection.IsConnectionReadyForExecuteACommand())
            return false;

         // CREATE fails if the procedure already exists, and the catch turns that into false. The
         // procedure answers with a one-row result set of 1 or 0 rather than a return code. It
         // returns 1 when an active, non-deleted key of type 1 or 3 matches the company code,
         // group, UID, installation and user. Every parameter defaults to 0, so an omitted one
         // only matches rows holding 0.
         String Command =
            "CREATE PROCEDURE [aaKeys].[CanUserUseTokenKey]\r\n" +
            "@IDInstallation int = 0,\r\n" +
            "@IDUser int = 0,\r\n" +
            "@TokenKeyAACompanyCode tinyint = 0,\r\n" +
            "@TokenKeyGroup int = 0,\r\n" +
            "@TokenKeyUID int = 0\r\n" + 
        "AS\r\n" +
            "BEGIN\r\n   " +
           "SET NOCOUNT ON;\r\n   " +
           "\r\n   " +
           "IF EXISTS(SELECT TOP 1 1 from dbo.AAKeys where \r\n      " +
              "(Active = 1) AND \r\n      " +
              "(Deleted = 0) AND\r\n      " +
              "((KeyType = 1) OR (KeyType = 3)) AND \r\n      " +
              "(AACompanyCode = @TokenKeyAACompanyCode) AND \r\n      " +
              "(CLIQIdentity_Group = @TokenKeyGroup) AND \r\n      " +
              "(CLIQIdentity_ID = @TokenKeyUID) AND \r\n      " +
              "(IDInstallation = @IDInstallation) AND \r\n      " +
              "(IDUser = @IDUser))\r\n   " +
           "\r\n      SELECT 1\r\n   " +
           "ELSE\r\n      SELECT 0\r\n   " +
           "\r\n" +
           "END;";

         // Waiting on the task keeps the plugin synchronous; any exception, including one wrapped
         // by Wait, is caught below.
         var commandTask = connection.ExecuteNonQuery(Command);
         commandTask.Wait();

         return commandTask.Result;
         }
         catch
         {
            return false;
         }
      } //ApplyUpdate      
   } //Update10869
} //DBSchemaUpdater.Plugins._10100_10200
