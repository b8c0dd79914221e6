/*
 * Replaces cylinders.GetCylindersToProgram, which lists the sides of each non-deleted cylinder in
 * one installation and system whose programming mode is not 2. The result is a set of (ID, SIDE)
 * rows, built in a table variable and returned sorted.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11107 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

      public override string Description { get { return "Alter PROCEDURE [cylinders].[GetCylindersToProgram]  "; } }

      public override int SchemaVersion { get { return 11107; } }

      public override DateTime ReleaseDateTime { get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 08, 12);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // A shallow copy that carries over the cached ID and release date.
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

            // A cylinder gets a side 2 row only when ProgrammingInfoB_Mode is not 2 and SideTypeB
            // is 4. It gets a side 1 row whenever ProgrammingInfoA_Mode is not 2. So one cylinder
            // yields zero, one or two rows. Sorting by ID then side puts side 1 before side 2 for
            // the same cylinder, whatever order the INSERTs ran in.
            string SQL = " ALTER PROCEDURE [cylinders].[GetCylindersToProgram] \r\n "
                   + "  @IDInstallation int = -1,\r\n "
                   + "   @IDSystem int = -1\r\n "
                   + "  AS\r\n"
                   + "BEGIN\r\n "
                   + "  SET NOCOUNT ON;   \r\n "
                   + "  DECLARE @tempTable TABLE (ID INT, SIDE INT)   \r\n "
                   + "  \r\n "
                   + "  INSERT into @tempTable\r\n "
                   + "   SELECT ID, 2 FROM cylinders WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)   AND (ProgrammingInfoB_Mode <> 2) And (SideTypeB = 4));\r\n"
                   + "\r\n "
                   + "  INSERT into @tempTable\r\n "
                   + "   SELECT ID, 1 FROM cylinders WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)   AND (ProgrammingInfoA_Mode <> 2));\r\n"
                   + "\r\n "
                   + "  SELECT * FROM @tempTable order by ID, side\r\n"
                   + "END "
                   + ";";

            // Blocks the calling thread until the ALTER completes. An exception from it is caught
            // and becomes false.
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
