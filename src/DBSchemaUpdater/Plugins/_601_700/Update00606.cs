/*
 * Redefines the stored procedure [cylinders].[GetNumCylindersByType] as schema step 606. The
 * procedure fills eight OUTPUT counters by counting Cylinders rows for one installation and
 * system, grouped by the pair SideTypeA, SideTypeB. The class wraps that definition in the
 * standard plugin metadata, and ApplyUpdate runs it synchronously, returning false on any failure.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00606 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for the ID. The default value marks it as not yet computed.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Built once from the type name and stored for later reads.
                if(_Guid == default(Guid))
                {
                    //A prebuilded GUID is used to prevent that if a update is, because some reason, released two timer the end user system 
                    //recieve two ID id DBs.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [cylinders].[GetNumCylindersByType] "; }
        }

        public override int SchemaVersion
        {
            get { return 606; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 10);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// A shallow MemberwiseClone returned as the interface. This method hides the base Clone.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // Each counter applies its own filter on the SideTypeA and SideTypeB pair. With
                // A=3 and B=3, the @NumPureMech filter passes its first part but fails the final
                // clause, so the row counts only in @NumMechMech. A=3, B=4 counts only in
                // @NumMixed. A=2, B=1 counts in @NumPureKeyLess. A=3, B=1 counts in @NumPureMech.
                // A pair such as A=1, B=0 matches no filter, so the eight outputs need not add up
                // to the number of rows.
                string commandSql = string.Format(@"ALTER PROCEDURE [cylinders].[GetNumCylindersByType]
 @IDInstallation int = 0,
 @IDSystem int = 0,
 @NumPureMech int OUTPUT,
 @NumPureElec int OUTPUT,
 @NumMixed int OUTPUT,
 @NumPureKeyLess int OUTPUT,
 @NumNone int OUTPUT,
 @NumUnknown int OUTPUT,
 @NumElecElec int OUTPUT,
 @NumMechMech int OUTPUT
AS
BEGIN
 SET NOCOUNT ON;
 SELECT @NumPureMech = (SELECT Count(*) FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 3) AND (SideTypeB != 4)) OR ((SideTypeB = 3) AND (SideTypeA != 4))) 
        AND ((SideTypeA != 3) OR (SideTypeB != 3))); 
 SELECT @NumPureElec = (SELECT Count(*) FROM dbo.Cylinders 
  WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 4) AND (SideTypeB != 3)) OR ((SideTypeB = 4) AND (SideTypeA != 3))) 
        AND ((SideTypeA != 4) OR (SideTypeB != 4))); 
 SELECT @NumMixed = (SELECT Count(*) FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 3) AND (SideTypeB = 4)) OR ((SideTypeB = 3) AND (SideTypeA = 4))));
 SELECT @NumPureKeyLess = (SELECT Count(*) FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 2) AND (SideTypeB = 2)) OR ((SideTypeA = 2) 
    AND (SideTypeB = 1)) OR ((SideTypeA = 1) AND (SideTypeB = 2)) OR ((SideTypeA = 2) AND (SideTypeB = 0)) OR ((SideTypeA = 0) AND (SideTypeB = 2)))); 
 SELECT @NumNone = (SELECT Count(*) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND ((SideTypeA = 1) AND (SideTypeB = 1)));
 SELECT @NumUnknown = (SELECT Count(*) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND ((SideTypeA = 0) AND (SideTypeB = 0)));
 SELECT @NumElecElec = (SELECT Count(*) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND ((SideTypeA = 4) AND (SideTypeB = 4))); 
 SELECT @NumMechMech = (SELECT Count(*) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND ((SideTypeA = 3) AND (SideTypeB = 3))); 
END;");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandSql);
                // Blocks until the ALTER completes. A fault is caught below and reported as false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards the applied state to the base class.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
