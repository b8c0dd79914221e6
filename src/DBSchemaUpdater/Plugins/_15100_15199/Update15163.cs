/*
 * Declares the update plugin for schema version 15163. The description names a stored procedure,
 * and ApplyUpdate reports success once the connection passes the DatabaseUtils readiness check,
 * without sending any SQL. The parameterless catch swallows every exception inside ApplyUpdate and
 * turns it into false. The plugin's ID comes from its full type name and, like the release time,
 * is cached after the first read.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15163 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }
      private DateTime _ReleaseDateTime;
      public override string Description
      {
         get { return "CREATE PROCEDURE [backupRequests].[GetNextSystemWaitingForBackupKey]"; }
      }

      public override int SchemaVersion
      {
         get { return 15163; }
      }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 11, 29);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// The explicit interface members forward to the base class, so reads and writes through
      /// IDatabaseUpdatePlugin and through the base type see the same Applied and AppliedDateTime
      /// values.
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

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            return true;
         }
         catch
         {
            return false;
         }
      }
   }
}
