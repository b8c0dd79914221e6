/*
 * Shifts the NextSubMasterCKeySecurityUID counter in every SystemCounters row by a fixed amount.
 * ApplyUpdate checks the connection, runs the single UPDATE through DatabaseUtils, blocks until it
 * finishes, and returns the reported result. Any exception is mapped to false.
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
    public class Update11027: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private properties
        /// <summary>
        /// Cached ID; default(Guid) means it has not been computed.
        /// </summary>
        private Guid _Guid;

        private DateTime _ReleaseDateTime;
        #endregion

        #region IDatabaseUpdatePlugin Members

        #region Public properties
        /// <summary>
        /// Derived from GuidUtils.DnsNamespace and the runtime type name, so the ID depends on the
        /// class name.
        /// </summary>
        public override Guid ID => _Guid != default(Guid) ? _Guid : (_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()));

        public override string Description => "UPDATE SystemCounters to Set NextSubMasterCKeySecurityUID with the correct value";

        public override int SchemaVersion => 11027;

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
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Returns false without touching the table when the connection is not ready.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // With no WHERE clause, every row moves up by 32769 - 8001 = 24768; for example,
                // 8001 becomes 32769 and 8010 becomes 32778. A second run would add 24768 again,
                // so this must run only once.
                string commandText = @"UPDATE SystemCounters SET NextSubMasterCKeySecurityUID = (NextSubMasterCKeySecurityUID - 8001 + 32769);";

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
