/*
 * Registers schema version 10906, which creates the [statistics].[GetSystemStatistics] procedure,
 * so it depends on the schema made by 10905. ApplyUpdate checks the connection, runs the CREATE
 * script and blocks for its bool result.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10906 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description => "Create the [statistics].[GetSystemStatistics] stored procedure";

        public override int SchemaVersion => 10906;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 05, 04);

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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The procedure fills six OUTPUT counts for one installation and system, counting
                // only rows with Deleted = 0. Key groups, electronic keys and CKeys are counted
                // directly. For cylinders, SideTypeA and SideTypeB are copied into the temp table
                // #TempTableCylinders by SELECT INTO and then counted three ways: all rows, rows
                // with SideTypeA = 4 and SideTypeB <> 4, and rows where both are 4. For example
                // cylinders (4,0), (4,4) and (0,0) give QtyCylinders 3, QtySingleCylinders 1 and
                // QtyDoubleCylinders 1, so (0,0) counts only in the total.
                string Query = @"CREATE PROCEDURE [statistics].[GetSystemStatistics]    
    @IDInstallation int = 0,
    @IDSystem int = 0,    
   @QtyKeyGroups int OUTPUT,
   @QtyElectronicKeys int OUTPUT,
   @QtyCKeys int OUTPUT,
   @QtyCylinders int OUTPUT,
   @QtySingleCylinders int OUTPUT,
   @QtyDoubleCylinders int OUTPUT
AS
BEGIN
   SET NOCOUNT ON;

   SELECT @QtyKeyGroups = (SELECT Count(*) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0))

   SELECT @QtyElectronicKeys = (SELECT Count(*) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0))
   
   SELECT @QtyCKeys = (SELECT Count(*) FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0))

   DECLARE @TempTableCylinders TABLE (SideTypeA TinyInt, SideTypeB TinyInt)

   SELECT SideTypeA, SideTypeB INTO #TempTableCylinders FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0)

   SELECT @QtyCylinders = (SELECT Count(*) FROM #TempTableCylinders)

   SELECT @QtySingleCylinders = (SELECT Count(*) FROM #TempTableCylinders WHERE (SideTypeA = 4) AND (SideTypeB <> 4))

   SELECT @QtyDoubleCylinders = (SELECT Count(*) FROM #TempTableCylinders WHERE (SideTypeA = 4) AND (SideTypeB = 4))

END;";

                // Wait blocks until the procedure is created, and Result carries DatabaseUtils'
                // success flag.
                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                // Any failure is reported only as false.
                return false;
            }
        }
    }
}
