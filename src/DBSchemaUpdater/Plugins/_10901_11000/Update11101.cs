/*
 * Creates the stored procedure cKeys.GetProgrammedCKeysBySystem, which returns the active,
 * non-deleted CKeys rows of one installation and system that have ProgrammingInfo_Mode 2 and a
 * nonzero CLIQIdentity group and ID. The SQL is sent once through DatabaseUtils.ExecuteNonQuery,
 * and the call waits for the task.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11101 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      public override System.Guid ID { get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description { get { return "Create the store procedure [cKeys].[GetProgrammedCKeysBySystem]"; } }

      public override int SchemaVersion { get { return 11101; } }

      public override DateTime ReleaseDateTime { get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 07, 26);
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the clone keeps whatever ID and release date were
      /// already cached in the fields.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // A connection that is not ready ends the update with false before any SQL is sent.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // CREATE PROCEDURE fails if the procedure already exists, so on such a database the
            // plugin returns false. Both parameters default to 0.
            string SQL = "CREATE PROCEDURE [cKeys].[GetProgrammedCKeysBySystem]\r\n "
                   + "  @IDInstallation int = 0,\r\n "
                   + "  @IDSystem int = 0   \r\n"
                   + "AS\r\nBEGIN\r\n "
                   + "  SET NOCOUNT ON;\r\n "
                   + "  SELECT * FROM dbo.CKeys \r\n "
                   + "   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Active = 1) And (Deleted = 0) AND (ProgrammingInfo_Mode = 2) \r\n "
                   + "       AND (CLIQIdentity_Group <>0) AND (CLIQIdentity_ID <> 0);\r\nEND;";

            var TaskQuery = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQL);
            // Wait blocks until the command finishes. A failure surfaces here as an exception, and
            // the catch turns it into false.
            TaskQuery.Wait();
            return TaskQuery.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
