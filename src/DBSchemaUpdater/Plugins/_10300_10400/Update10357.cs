/*
 * Alters Customers.DisplayName to nvarchar(255) NOT NULL. A lazy, cached ID and ReleaseDateTime
 * identify the step, and ApplyUpdate sends the single statement and waits for its result.
 */
namespace DBSchemaUpdater.Plugins._10300_10400
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;

    public class Update10357 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The ID is computed from the DNS namespace and the type's full name, then
                    // kept, so later reads skip GuidUtils.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Change Customers DisplayName to nvarchar(255) Not Null";
            }
        }

        public override int SchemaVersion
        {
            get { return 10357; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 26);
                }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A failed readiness check returns false, and no ALTER is sent.
                if (!connection.IsConnectionReadyForExecuteACommand())
                    return false;

                // Existing NULL display names make this statement fail because of NOT NULL. The
                // CreateCustomer procedure in Update10364 declares @DisplayName with the same
                // nvarchar(255) type.
                string query = @"ALTER TABLE Customers ALTER COLUMN DisplayName nvarchar(255) NOT NULL;";
                var task = connection.ExecuteNonQuery(query);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Errors are not rethrown; the caller sees only false, with no message.
                return false;
            }
        }
    }
}
