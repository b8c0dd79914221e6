/*
 * Alters Customers.City to nchar(50). ID and ReleaseDateTime fill their fields on first read.
 * ApplyUpdate runs one statement on a connection that passed the readiness check and blocks until
 * the server responds.
 */
namespace DBSchemaUpdater.Plugins._10300_10400
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;

    public class Update10361 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Change Customers City to nchar(50)";
            }
        }

        public override int SchemaVersion
        {
            get { return 10361; }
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
                // False is returned without executing anything when the connection is not ready.
                if (!connection.IsConnectionReadyForExecuteACommand())
                    return false;

                // As with Address1 and Address2, nchar pads to 50 characters and no nullability is
                // given, so the server default applies. CreateCustomer in Update10364 declares
                // @City as nchar(50) to match.
                string query = @"ALTER TABLE Customers ALTER COLUMN City nchar(50);";
                var task = connection.ExecuteNonQuery(query);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Any exception ends here as false, so the caller cannot tell one kind of failure
                // from another.
                return false;
            }
        }
    }
}
