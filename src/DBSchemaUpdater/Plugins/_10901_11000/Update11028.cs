/*
 * Redefines [systemCounters].[CreateDefaultSystemCounters], the procedure that inserts the
 * starting SystemCounters row for an installation and system. ApplyUpdate checks the connection,
 * runs the ALTER PROCEDURE batch through DatabaseUtils, and blocks until it completes. It returns
 * the reported result and turns any exception into false. The ID and release value are cached on
 * first read, and the applied state is forwarded to the base class.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Only one owner...")]
    [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "Only one owner...")]
    public class Update11028: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private properties
        /// <summary>
        /// ID cache; default(Guid) marks it as not yet computed.
        /// </summary>
        private Guid _Guid;

        private DateTime _ReleaseDateTime;
        #endregion

        #region IDatabaseUpdatePlugin Members

        #region Public properties
        /// <summary>
        /// Computed from GuidUtils.DnsNamespace and the runtime type name, so renaming the class
        /// changes the input.
        /// </summary>
        public override Guid ID => _Guid != default(Guid) ? _Guid : (_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()));

        public override string Description => "ALTER PROCEDURE [systemCounters].[CreateDefaultSystemCounters] to Set NextSubMasterCKeySecurityUID with the correct value";

        public override int SchemaVersion => 11028;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : (_ReleaseDateTime = new DateTime(2016, 06, 03));

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Shallow copy that carries over the cached values and the applied state.
        /// </summary>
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

                // The eight parameters set the ID counters, and the other seven columns get
                // constants. NextSubMasterCKeySecurityUID starts at 0x8001, which is 32769, the
                // same base that Update11027 moves existing rows onto. ALTER PROCEDURE needs the
                // procedure to exist already.
                string commandText = @"ALTER PROCEDURE [systemCounters].[CreateDefaultSystemCounters]
   @IDInstallation int,
   @IDSystem int,
   @NextIDMechanicalPosition int,
   @NextIDMechanicalKey int,
   @NextIDCylinder int,
    @NextIDKeyGroup int,
    @NextIDElectronicKey int,    
    @NextIDCKey int    
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.SystemCounters(IDInstallation, IDSystem, NextIDMechanicalPosition, NextIDMechanicalKey, NextIDCylinder, NextIDKeyGroup, NextIDElectronicKey, NextIDCKey, 
            NextIDRemotePD, NextIDLocalPD, NextKeyGroupHwGroup, NextCylinderHwGroup, NextCKeySecurityUID, NextMasterCKeySecurityUID, NextSubMasterCKeySecurityUID)
   VALUES (@IDInstallation, @IDSystem, @NextIDMechanicalPosition, @NextIDMechanicalKey, @NextIDCylinder, @NextIDKeyGroup, @NextIDElectronicKey, @NextIDCKey,
                                                                1, 1 , 1, 1, 1, 3,  0x8001)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocks on the asynchronous call; a faulted task throws from Wait, and the catch
                // below turns that into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
    }
}
