/*
 * Drops the stored procedure
 * [electronicKeys].[SelectElectronicKeysToUploadToDCSByIDSystem_ForTesting] as one schema update.
 * ApplyUpdate returns false when the connection is not ready. Otherwise it runs the DROP through
 * DatabaseUtils, waits, and returns the reported result, with any exception mapped to false. The
 * ID and release value are computed once and kept in private fields, and the applied state sits in
 * the base class.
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
    public class Update11021: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private properties
        /// <summary>
        /// Cached ID; default(Guid) means not computed yet.
        /// </summary>
        private Guid _Guid;

        private DateTime _ReleaseDateTime;
        #endregion

        #region IDatabaseUpdatePlugin Members

        #region Public properties
        /// <summary>
        /// Computed from GuidUtils.DnsNamespace and the runtime type name, then stored so later
        /// reads skip the call.
        /// </summary>
        public override Guid ID => _Guid != default(Guid) ? _Guid : (_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()));

        public override string Description => "DROP PROCEDURE [electronicKeys].[SelectElectronicKeysToUploadToDCSByIDSystem_ForTesting]";

        public override int SchemaVersion => 11021;

        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : (_ReleaseDateTime = new DateTime(2016, 06, 02));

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
        /// MemberwiseClone copies fields shallowly, including the cached ID and the applied state.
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

                // DROP PROCEDURE fails on a missing procedure, so the update relies on it being
                // there.
                string commandText = "DROP PROCEDURE [electronicKeys].[SelectElectronicKeysToUploadToDCSByIDSystem_ForTesting]";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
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
