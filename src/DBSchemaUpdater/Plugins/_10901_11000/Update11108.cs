/*
 * Creates cylinders.GetCylindersIDSideRangeBySystem, the paged form of the cylinder side listing.
 * It first takes one page of non-deleted cylinders for the installation and system, ordered by ID,
 * into @tempTable0. It then expands that page into (ID, SIDE) rows with the same conditions
 * GetCylindersToProgram uses. The plugin sends the CREATE once and waits for it.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11108 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Lazily derived from the full type name and cached in _Guid on first read.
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

      public override string Description { get { return "CREATE PROCEDURE [cylinders].[GetCylindersIDSideRangeBySystem]   return only ID,Side for a range"; } }

      public override int SchemaVersion { get { return 11108; } }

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

            // Paging happens before the side expansion, so the range counts cylinders, not output
            // rows: RangeFrom 1 and RangeTo 50 take 50 cylinders and can return up to 100 rows.
            // Side 2 needs ProgrammingInfoB_Mode not 2 and SideTypeB 4; side 1 needs
            // ProgrammingInfoA_Mode not 2. The final ORDER BY ID, side restores a per-cylinder
            // order after the two separate INSERTs. RangeFrom must be at least 1 and RangeTo at
            // least RangeFrom, or OFFSET or FETCH gets an invalid count.
            string SQL = "  CREATE PROCEDURE [cylinders].[GetCylindersIDSideRangeBySystem] \r\n "
                   + "  @IDInstallation int = -1,\r\n "
                   + "   @IDSystem int = -1,\r\n "
                   + "  @RangeFrom int = 0,\r\n "
                   + "  @RangeTo int = 0   \r\n "
                   + "  AS\r\n"
                   + "BEGIN\r\n "
                   + "  SET NOCOUNT ON;   \r\n "
                   + "  DECLARE @tempTable0 TABLE (ID INT, ProgrammingInfoA_Mode TINYINT, ProgrammingInfoB_Mode TINYINT,  SideTypeB TINYINT)\r\n "
                   + "  INSERT into @tempTable0   \r\n "
                   + "  SELECT ID, ProgrammingInfoA_Mode , ProgrammingInfoB_Mode ,SideTypeB  FROM dbo.Cylinders\r\n "
                   + "   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) \r\n "
                   + "   ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n"
                   + "   \r\n "
                   + "  SET NOCOUNT ON;   \r\n "
                   + "  DECLARE @tempTable TABLE (ID INT, SIDE INT)   \r\n "
                   + "  \r\n "
                   + "  INSERT into @tempTable\r\n "
                   + "   SELECT ID, 2 FROM @tempTable0 WHERE ( (ProgrammingInfoB_Mode <> 2) And (SideTypeB = 4));\r\n"
                   + "\r\n "
                   + "  INSERT into @tempTable\r\n "
                   + "   SELECT ID, 1 FROM @tempTable0 WHERE ( (ProgrammingInfoA_Mode <> 2));\r\n"
                   + "\r\n "
                   + "  SELECT * FROM @tempTable order by ID, side\r\n"
                   + "\r\n"
                   + "END "
                   + ";";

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
