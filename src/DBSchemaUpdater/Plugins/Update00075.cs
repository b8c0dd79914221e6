/*
 * Defines schema update 75, a data-only update that renumbers the PublicID2 column of mechanical
 * keys. Within each mechanical position, keys receive consecutive numbers starting at 1 in ID
 * order. The work is one T-SQL script run as a non-query: nested loops over installations,
 * systems, mechanical positions and keys. Each level holds its rows in a table variable and takes
 * the TOP(1) row as its current item. ApplyUpdate checks the connection, runs the script, waits on
 * the Task<bool> and returns its result, or false on an exception.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00075 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin Members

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

        public override string Description
        {
            get
            {
                return "Fill PluginID2 mechanical key correctly";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 75;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 23);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection cannot run a command, no renumbering happens and false is
                // returned.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Each loop reads its current item with SELECT TOP(1) ... ORDER BY and removes a
                // row with DELETE TOP(1). A counter (@II, @SS, @PP or @KK) runs from 1 up to the
                // row count taken before the loop. T-SQL scopes DECLARE to the whole batch, not
                // the loop body, so table variables keep their rows across iterations. That is why
                // the inner table is emptied with DELETE after each outer step, before the next
                // INSERT refills it. @KK is itself the value written to PublicID2: keys with IDs
                // 4, 9 and 12 under one position get 1, 2 and 3. Each IF ... BREAK repeats its
                // WHILE test, and SET NOCOUNT ON suppresses row-count messages.
                string Query = "SET NOCOUNT ON\r\nDECLARE @I int\r\nDECLARE @S int\r\nDECLARE @P int\r\nDECLARE @K int \r\nDECLARE @II int\r\nDECLARE @SS int \r\nDECLARE @PP int \r\nDECLARE @KK int\r\nset @II = 1\r\nset @SS = 1\r\nset @PP = 1\r\nset @KK = 1\r\n\r\ndeclare @tempTableInstallations as table (ID int)\r\ninsert into @tempTableInstallations select ID from Installations order by ID\r\n\r\nset @I = (SELECT COUNT(*) FROM @tempTableInstallations)\r\nset @II = 1\r\nWHILE (@II <= @I)\r\nBEGIN   \r\n   declare @tempTableSystems as table (ID int, IDInstallation int)\r\n   insert into @tempTableSystems select ID, IDInstallation from Systems order by IDInstallation, ID\r\n   set @S = (SELECT COUNT(*) FROM @tempTableSystems)   \r\n   set @SS = 1\r\n   WHILE (@SS <= @S)\r\n   BEGIN      \r\n      declare @tempTableMechPos as table (PublicID1 int, ID int, IDInstallation int, IDSystem int)\r\n      insert into @tempTableMechPos select PublicID1, ID, IDInstallation, IDSystem from MechanicalPositions \r\n        where (IDSystem = (select top(1) ID from @tempTableSystems) AND IDInstallation = (select top(1) IDInstallation from @tempTableSystems)) order by IDInstallation, IDSystem, ID\r\n      set @P = (SELECT COUNT(*) FROM @tempTableMechPos)      \r\n      set @PP = 1\r\n      WHILE (@PP <= @P)\r\n      BEGIN                          \r\n         declare @tempTableMechKey as table (PublicID2 int, ID int, IDMechanicalPosition int, IDInstallation int, IDSystem int)\r\n         insert into @tempTableMechKey select PublicID2, ID, IDMechanicalPosition, IDInstallation, IDSystem from MechanicalKeys \r\n            where (IDMechanicalPosition = (select top(1) ID from @tempTableMechPos order by IDInstallation, IDSystem, ID) \r\n                    AND IDSystem = (select top(1) IDSystem from @tempTableMechPos order by IDInstallation, IDSystem, ID) \r\n                    AND IDInstallation = (select top(1) IDInstallation from @tempTableMechPos order by IDInstallation, IDSystem, ID)) \r\n            order by IDInstallation, IDSystem, IDMechanicalPosition, ID            \r\n         set @K = (SELECT COUNT(*) FROM @tempTableMechKey)         \r\n         set @KK = 1 \r\n         WHILE (@KK <= @K)\r\n         BEGIN      \r\n            update MechanicalKeys set PublicID2 = @KK \r\n               where ID = (select top(1) ID FROM @tempTableMechKey order by IDInstallation, IDSystem, IDMechanicalPosition, ID) \r\n                        AND (IDMechanicalPosition = (select top(1) ID from @tempTableMechPos order by IDInstallation, IDSystem, ID) \r\n                        AND IDSystem = (select top(1) IDSystem from @tempTableMechPos order by IDInstallation, IDSystem, ID) \r\n                        AND IDInstallation = (select top(1) IDInstallation from @tempTableMechPos order by IDInstallation, IDSystem, ID))                \r\n            delete top(1) from @tempTableMechKey \r\n            set @KK = @KK + 1               \r\n            IF (@KK > @K)\r\n               BREAK               \r\n         END                  \r\n         delete top(1) @tempTableMechPos   \r\n         set @PP = @PP+1   \r\n         set @KK = 1 \r\n         DELETE @tempTableMechKey         \r\n         IF (@PP > @P)\r\n            BREAK      \r\n      END                     \r\n      delete top(1) @tempTableSystems\r\n      set @SS = @SS+1   \r\n      set @PP = 1\r\n      DELETE @tempTableMechPos         \r\n      IF (@SS > @S)\r\n         BREAK\r\n   END      \r\n   delete top(1) @tempTableInstallations      \r\n   set @II = @II + 1   \r\n   set @SS = 1\r\n   DELETE @tempTableSystems   \r\n   IF (@II > @I)\r\n      BREAK\r\nEND\r\nDELETE @tempTableInstallations";
                Task<bool> RetVal = DatabaseUtils.ExecuteNonQuery(connection, Query);
                RetVal.Wait();
                return RetVal.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
