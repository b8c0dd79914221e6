/*
 * Rewrites the body of the [cylinders].[GetNumCylindersByType] stored procedure. For one
 * installation and system, the procedure returns through seven output parameters how many
 * dbo.Cylinders rows fall into each SideTypeA/SideTypeB combination. ID, SchemaVersion,
 * Description and ReleaseDateTime identify the step. ApplyUpdate sends the ALTER over the given
 * connection and turns every outcome into a bool. Applied and AppliedDateTime pass straight
 * through to DatabaseUpdatePluginBase.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00521 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region general properties
        /// <summary>
        /// The empty Guid marks the ID as not yet computed, so the getter builds it on the first
        /// read and returns the cached value afterwards.
        /// </summary>
        private Guid _Guid = default(Guid);
        public override System.Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID comes from GuidUtils.DnsNamespace plus the full type name, so
                    // renaming the class or moving it to another namespace changes what the ID is
                    // derived from.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }
        private DateTime _ReleaseDateTime;
        public override string Description { get { return "Edit Stored Procedure [cylinders].[GetNumCylindersByType] "; } }

        public override int SchemaVersion { get { return 521; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The default DateTime acts as the not-yet-set marker, so the literal below is
                // assigned once and then reused.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 11, 26);
                return _ReleaseDateTime;
            }
        }
        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy of every field, including the cached ID, the
            // release date and the fields of DatabaseUpdatePluginBase, so the clone starts with
            // the same values.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, no SQL is sent and the method returns false.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // Count(*) counts rows, so a row that matches two OR branches is counted once:
                    // SideTypeA = 3 with SideTypeB = 3 adds one to @NumPureMech. A row with 3 and
                    // 4 in either order fails both the mechanical and the electronic filter and is
                    // counted only in @NumMixed. SideTypeA = 4 with SideTypeB = 4 passes both the
                    // @NumPureElec and the @NumElecElec filter and adds one to each. A NULL in
                    // either side type makes every test unknown, so that row is counted nowhere.
                    string command = "ALTER PROCEDURE [cylinders].[GetNumCylindersByType]\r\n @IDInstallation int = 0,\r\n @IDSystem int = 0,\r\n @NumPureMech int OUTPUT,\r\n @NumPureElec int OUTPUT,\r\n @NumMixed int OUTPUT,\r\n @NumPureKeyLess int OUTPUT,\r\n @NumNone int OUTPUT,\r\n @NumUnknown int OUTPUT,\r\n @NumElecElec int OUTPUT\r\nAS\r\nBEGIN\r\n SET NOCOUNT ON;\r\n SELECT @NumPureMech = (SELECT Count(*) FROM dbo.Cylinders \r\n    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 3) AND (SideTypeB != 4)) OR ((SideTypeB = 3) AND (SideTypeA != 4))));\r\n SELECT @NumPureElec = (SELECT Count(*) FROM dbo.Cylinders \r\n    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 4) AND (SideTypeB != 3)) OR ((SideTypeB = 4) AND (SideTypeA != 3)))); \r\n SELECT @NumMixed = (SELECT Count(*) FROM dbo.Cylinders \r\n    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 3) AND (SideTypeB = 4)) OR ((SideTypeB = 3) AND (SideTypeA = 4))));\r\n SELECT @NumPureKeyLess = (SELECT Count(*) FROM dbo.Cylinders \r\n    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 2) AND (SideTypeB = 2)) OR ((SideTypeA = 2) \r\n        AND (SideTypeB = 1)) OR ((SideTypeA = 1) AND (SideTypeB = 2)) OR ((SideTypeA = 2) AND (SideTypeB = 0)) OR ((SideTypeA = 0) AND (SideTypeB = 2)))); \r\n SELECT @NumNone = (SELECT Count(*) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND ((SideTypeA = 1) AND (SideTypeB = 1)));\r\n SELECT @NumUnknown = (SELECT Count(*) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND ((SideTypeA = 0) AND (SideTypeB = 0)));\r\n SELECT @NumElecElec = (SELECT Count(*) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND ((SideTypeA = 4) AND (SideTypeB = 4))); \r\nEND;";
                    var t = DatabaseUtils.ExecuteNonQuery(connection, command);
                    // Wait blocks until the command finishes; a faulted task throws here, and the
                    // catch below turns that into false.
                    t.Wait();
                    return t.Result;
                }
                return false;
            }
            catch
            {
                // Any exception, including one raised while running the ALTER, is reported only as
                // a false return, with no detail kept.
                return false;
            }
        }
        /// <summary>
        /// The explicit interface members forward to the base properties, so a value set through
        /// IDatabaseUpdatePlugin is the value the base class holds.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }
            set
            {
                base.Applied = value;
            }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }
            set
            {
                base.AppliedDateTime = value;
            }
        }
    }
}
