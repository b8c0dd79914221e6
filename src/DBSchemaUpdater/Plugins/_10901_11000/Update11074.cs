/*
 * Schema update 11074 creates [cylinders].[GetCylindersToProgram], a procedure that returns (ID,
 * SIDE) pairs for cylinder sides of one installation and system that pass its programming filters.
 * The cached ID and release date identify the update. ApplyUpdate runs the CREATE batch once,
 * blocks on its result and turns any exception into false.
 */
using System;
using System.Threading.Tasks;
using System.Transactions;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11074 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region IDatabaseUpdatePlugin properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description { get { return @"CREATE PROCEDURE [cylinders].[GetCylindersToProgram] "; } }

        public override int SchemaVersion { get { return 11074; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 7, 8);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)MemberwiseClone(); }

        #endregion IDatabaseUpdatePlugin properties

        #region IDatabaseUpdatePlugin methods

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // Returns false before building the long definition if the connection is not
                // ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                string sqlCommand = string.Empty;
                #region SQL Reseller

                // Results build up in the table variable @tempTable. First, undeleted cylinders
                // with ProgrammingInfoB_Mode other than 2 and SideTypeB = 4 are copied into
                // #cyltemptable and counted into @ii. The loop then runs @ii times, each pass
                // inserting one ID tagged SIDE 2 and deleting one temp row. A second pass over
                // #cyltemptable2 does the same for ProgrammingInfoA_Mode other than 2, tags SIDE 1
                // and has no side-type test. The final SELECT orders all pairs by ID. Example:
                // cylinder 12 passing both filters yields (12, 1) and (12, 2).
                sqlCommand += @"CREATE PROCEDURE [cylinders].[GetCylindersToProgram] 
   @IDInstallation int = -1,
    @IDSystem int = -1
   AS
BEGIN
   SET NOCOUNT ON;   
   DECLARE @tempTable TABLE (ID INT, SIDE INT)   
   DECLARE @ii INT
   DECLARE @jj INT
   SET @jj = 0
   SELECT * INTO #cyltemptable FROM cylinders WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)
      AND ((ProgrammingInfoB_Mode <> 2) AND (SideTypeB = 4))) order by ID 

   SET @ii = (SELECT count (*) FROM #cyltemptable);
   WHILE @jj < @ii
  BEGIN
    INSERT into @tempTable
    VALUES  ((SELECT top (1) ID FROM #cyltemptable WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)
      AND (ProgrammingInfoB_Mode <> 2) And (SideTypeB = 4))), 2);
      DELETE top (1) FROM #cyltemptable WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)
      AND (ProgrammingInfoB_Mode <> 2) And (SideTypeB = 4))      
    SET @jj = @jj + 1
  END
  SELECT * INTO #cyltemptable2  FROM cylinders WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)
      AND ((ProgrammingInfoA_Mode <> 2))) order by ID       
  SET @jj = 0;
  SET @ii = (SELECT count (*) FROM #cyltemptable2);
  WHILE @jj < @ii
  BEGIN
    INSERT into @tempTable
    VALUES  ((SELECT top 1 ID FROM #cyltemptable2 WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)
      AND (ProgrammingInfoA_Mode <> 2))), 1) 
      DELETE top (1) FROM #cyltemptable2 WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)
      AND (ProgrammingInfoA_Mode <> 2) )      
    SET @jj = @jj + 1
  END    
   SELECT * FROM @tempTable order by ID
END;";

                #endregion SQL Reseller
                // Creating the procedure does not run its loops. The # temp tables exist only
                // while the procedure executes and are dropped when it ends.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
                task.Wait();

                return task.Result;
            }
            catch
            {
                // An exception from the readiness check, the execution or Wait is reported only as
                // false, and its details are discarded.
                return false;
            }
        }

        #endregion IDatabaseUpdatePlugin methods
    }
}
