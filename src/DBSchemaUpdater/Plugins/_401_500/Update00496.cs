/*
 * Defines schema update 496, which redefines [systemCounters].[UpdateSystemCounters] so that it
 * also writes NextCylinderHwGroup, the column added by update 494. ApplyUpdate checks the
 * connection, sends the ALTER PROCEDURE through DatabaseUtils.ExecuteNonQuery, blocks until it
 * finishes, and returns its bool result, or false if anything throws. The new definition pairs
 * with the insert procedure changed in update 495, so both procedures set the same twelve counter
 * fields.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00496 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdate Members
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description
        {
            get { return "Add NextCylinderHwGroup field in [systemCounters].[UpdateSystemCounters] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 496; }
        }


        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2014, 11, 19);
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The UPDATE overwrites every counter column, so callers must pass the current
                // value of any counter they do not mean to change. None of the parameters has a
                // default, which makes @NextCylinderHwGroup required on every call from now on.
                // The WHERE clause limits the change to rows with the given IDInstallation and
                // IDSystem, and if no row matches, zero rows are changed with no error.
                string CommandText = @"ALTER PROCEDURE [systemCounters].[UpdateSystemCounters]
   @IDInstallation int,
   @IDSystem int,
   @NextIDMechanicalPosition int,
   @NextIDMechanicalKey int,
   @NextIDCylinder int,
    @NextIDKeyGroup int,
    @NextIDElectronicKey int,
    @NextIDRemotePD int,
    @NextIDLocalPD int,
    @NextIDCKey int,
    @NextKeyGroupHwGroup int,
    @NextCylinderHwGroup int
AS
BEGIN
	SET NOCOUNT ON;
	UPDATE dbo.SystemCounters SET
        NextIDMechanicalPosition = @NextIDMechanicalPosition, 
        NextIDMechanicalKey = @NextIDMechanicalKey , 
        NextIDCylinder =@NextIDCylinder , 
        NextIDKeyGroup = @NextIDKeyGroup, 
        NextIDElectronicKey = @NextIDElectronicKey, 
        NextIDRemotePD = @NextIDRemotePD,
        NextIDLocalPD = @NextIDLocalPD,
        NextIDCKey = @NextIDCKey,
        NextKeyGroupHwGroup = @NextKeyGroupHwGroup,
        NextCylinderHwGroup = @NextCylinderHwGroup
	WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);

                // The task is awaited synchronously so that Result is available and failures land
                // in the catch block.
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        #endregion
    }
}
