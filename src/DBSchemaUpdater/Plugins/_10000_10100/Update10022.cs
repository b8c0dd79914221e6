/*
 * Schema update 10022 renames twelve columns of the Configuration table in one batch. Two
 * connection-setting columns lose their prefix, seven product-ID columns gain a Preselected
 * prefix, and three e-mail columns become EmailServer names. ApplyUpdate checks the connection,
 * sends the batch and returns the command's outcome as a bool.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10022 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;
        public override string Description => "Doing some refactoring in the Configuration Data Table";
        public override int SchemaVersion => 10022;
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 10) : _ReleaseDateTime;

        /// <summary>
        /// MemberwiseClone copies every field shallowly, so the clone keeps the cached ID, the
        /// release date and the inherited applied state.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Each sp_rename call takes 'Table.Column' as the old name, the bare new column
                // name, and 'COLUMN' as the object type. The procedure altered by Update10027
                // refers to DCSBaseURL and DCSCertificatePassword, which exist only after this
                // rename has run. A second run fails because the old names are gone, and that
                // failure surfaces as false.
                const string sql = "EXEC sp_rename 'Configuration.CLIQGoDCSBaseURL', 'DCSBaseURL', 'COLUMN';\r\n" +
                    "EXEC sp_rename 'Configuration.CLIQGoDCSCertificatePassword', 'DCSCertificatePassword', 'COLUMN';\r\n" + 
                    "EXEC sp_rename 'Configuration.AAKeyElectronicProductID', 'PreselectedAAKeyElectronicProductID', 'COLUMN';\r\n" + 
                    "EXEC sp_rename 'Configuration.CKeyElectronicProductID', 'PreselectedCKeyElectronicProductID', 'COLUMN';\r\n" + 
                    "EXEC sp_rename 'Configuration.NormalKeyElectronicProductID', 'PreselectedNormalKeyElectronicProductID', 'COLUMN';\r\n" +
                    "EXEC sp_rename 'Configuration.DynamicKeyElectronicProductID', 'PreselectedDynamicKeyElectronicProductID', 'COLUMN';\r\n" + 
                    "EXEC sp_rename 'Configuration.CylinderElectronicProductID', 'PreselectedCylinderElectronicProductID', 'COLUMN';\r\n" + 
                    "EXEC sp_rename 'Configuration.CLIQGo_KeyElectronicProductID', 'PreselectedCLIQGo_KeyElectronicProductID', 'COLUMN';\r\n" +
                    "EXEC sp_rename 'Configuration.CLIQGo_CylinderElectronicProductID', 'PreselectedCLIQGo_CylinderElectronicProductID', 'COLUMN';\r\n" + 
                    "EXEC sp_rename 'Configuration.EmailAddress', 'EmailServerUsername', 'COLUMN';\r\n" + 
                    "EXEC sp_rename 'Configuration.EmailPassword', 'EmailServerPassword', 'COLUMN';\r\n" +
                    "EXEC sp_rename 'Configuration.EmailPort', 'EmailServerPort', 'COLUMN';";
                var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Wait blocks the calling thread, and Result is the bool produced by the command
                // task.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get { return Applied; }
            set { Applied = value; }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return AppliedDateTime; }
            set { AppliedDateTime = value; }
        }
    }
}
