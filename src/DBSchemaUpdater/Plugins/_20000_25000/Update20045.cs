/*
 * Redefines the system statistics stored procedure so that it also returns remote PD totals
 * alongside key and cylinder counts. Every figure comes back through an output parameter for one
 * installation and system. ApplyUpdate sends the ALTER PROCEDURE script on the supplied
 * connection, waits for it to finish and returns a Boolean, with any exception mapped to false.
 * The procedure must already exist for the ALTER to succeed.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20045 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields...

        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin implementation (public overrided & implemented realization)...

        #region Propeties...

        /// <summary>
        /// Lazily derived from the DNS namespace and the type name, then stored in _Guid.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Change the stored procedure [statistics].[GetSystemStatistics] to include Remoe PDs numbers";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 20045;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 29);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Public actions...

        /// <summary>
        /// Shallow copy including cached fields.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // With a connection that is not ready, the method returns false without running
                // anything.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Key groups, electronic keys and CKeys are counted directly, while cylinders and
                // remote PDs are first copied into temp tables; every count uses only rows with
                // Deleted = 0. A cylinder is single when SideTypeA is 4 and SideTypeB is not, and
                // double when both are 4. A row whose SideTypeB is NULL counts in @QtyCylinders
                // but in neither split. Remote PD types 1 and 2 feed @QtyWallPDs and
                // @QtyMobilePDs, so types 1, 1, 2 and 3 give a total of 4, with 2 wall and 1
                // mobile.
                string _sCommand = @"ALTER PROCEDURE [statistics].[GetSystemStatistics]    
    @IDInstallation int = 0,
    @IDSystem int = 0,    
   @QtyKeyGroups int OUTPUT,
   @QtyElectronicKeys int OUTPUT,
   @QtyCKeys int OUTPUT,
   @QtyCylinders int OUTPUT,
   @QtySingleCylinders int OUTPUT,
   @QtyDoubleCylinders int OUTPUT,
    @QtyRemotePDs int OUTPUT,
    @QtyWallPDs int OUTPUT,
    @QtyMobilePDs int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   SELECT @QtyKeyGroups = (SELECT Count(*) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0))

   SELECT @QtyElectronicKeys = (SELECT Count(*) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0))
   
   SELECT @QtyCKeys = (SELECT Count(*) FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0))

   DECLARE @TempTableCylinders TABLE (SideTypeA TinyInt, SideTypeB TinyInt)
   SELECT SideTypeA, SideTypeB INTO #TempTableCylinders FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0)
   SELECT @QtyCylinders = (SELECT Count(*) FROM #TempTableCylinders)
   SELECT @QtySingleCylinders = (SELECT Count(*) FROM #TempTableCylinders WHERE (SideTypeA = 4) AND (SideTypeB <> 4))
   SELECT @QtyDoubleCylinders = (SELECT Count(*) FROM #TempTableCylinders WHERE (SideTypeA = 4) AND (SideTypeB = 4))

    DECLARE @TempTableRemotePDs TABLE (RemotePDType TinyInt)
    SELECT RemotePDType INTO #TempTableRemotePDs FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0)
    SELECT @QtyRemotePDs = (SELECT Count(*) FROM #TempTableRemotePDs)
    SELECT @QtyWallPDs = (SELECT Count(*) FROM #TempTableRemotePDs WHERE (RemotePDType = 1))
    SELECT @QtyMobilePDs = (SELECT Count(*) FROM #TempTableRemotePDs WHERE (RemotePDType = 2))

END;";
                // Executes only the ALTER itself; the counts are computed each time the procedure
                // is later called.
                var task = DatabaseUtils.ExecuteNonQuery(connection, _sCommand);
                task.Wait();
                // True only when ExecuteNonQuery reports success for the ALTER script.
                return task.Result;
            }
            catch { return false; }
        }
        #endregion

        #endregion
    }
}
