/*
 * Adds a BinarySize integer column to the Firmwares table as one schema step. ApplyUpdate checks
 * the connection through DatabaseUtils, runs the ALTER TABLE through the task-returning
 * ExecuteNonQuery and blocks on that task, turning any exception into false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10601_10700
{
   public class Update10683 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Computed on first read from GuidUtils.DnsNamespace and the full type name, then cached in
      /// _Guid, so renaming the class or its namespace changes the input.
      /// </summary>
      public override System.Guid ID { get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      public override string Description { get { return "Add the field BinarySize to the firmwares field to store the original size of the firmwares"; } }

      public override int SchemaVersion { get { return 10683; } }

      public override DateTime ReleaseDateTime { get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 03, 02);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // NOT NULL with default(0) lets every existing row receive 0. A second run fails
            // because the column already exists, and the catch turns that into false.
            string SQL = "ALTER TABLE Firmwares Add BinarySize int not null default(0);";

            var TaskQuery = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQL);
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
