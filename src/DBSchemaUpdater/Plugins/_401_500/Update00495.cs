/*
 * Defines schema update 495, which redefines [systemCounters].[CreateDefaultSystemCounters] so the
 * row it inserts into dbo.SystemCounters also sets NextCylinderHwGroup. The procedure relies on
 * that column, which update 494 adds, so this step has to run after 494 in SchemaVersion order.
 * ApplyUpdate checks the connection, runs the ALTER PROCEDURE through
 * DatabaseUtils.ExecuteNonQuery, waits, and returns the result, or false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00495 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Modify the Stored Procedure [systemCounters].[CreateDefaultSystemCounters] to handle NextCylinderHwGroup"; }
        }

        public override int SchemaVersion
        {
            get { return 495; }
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

                // None of the twelve parameters has a default, so after this change every call
                // must pass @NextCylinderHwGroup along with the other values. Each call inserts
                // one row for the given IDInstallation and IDSystem. The column list and the
                // VALUES list pair by position, so they must keep the same order, and
                // NextCylinderHwGroup is last in both.
                string CommandText = @"ALTER PROCEDURE [systemCounters].[CreateDefaultSystemCounters]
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
	INSERT INTO dbo.SystemCounters(IDInstallation, IDSystem, NextIDMechanicalPosition, NextIDMechanicalKey, NextIDCylinder, NextIDKeyGroup, NextIDElectronicKey, NextIDRemotePD,
                                                                NextIDLocalPD, NextIDCKey, NextKeyGroupHwGroup, NextCylinderHwGroup)
	VALUES (@IDInstallation, @IDSystem, @NextIDMechanicalPosition, @NextIDMechanicalKey, @NextIDCylinder, @NextIDKeyGroup, @NextIDElectronicKey, @NextIDRemotePD,
                                                                @NextIDLocalPD, @NextIDCKey, @NextKeyGroupHwGroup, @NextCylinderHwGroup)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);

                // Wait blocks until the batch completes. An exception it throws is caught below
                // and turned into false.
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
