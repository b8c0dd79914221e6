/*
 * Alters Customers.Country to nchar(50) in one ALTER TABLE statement. As in the sibling updates,
 * ID and ReleaseDateTime are computed on first read, and ApplyUpdate waits for the statement and
 * returns its success flag.
 */
namespace DBSchemaUpdater.Plugins._10300_10400
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;

    public class Update10363 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return @"Change Customers Country to nchar(50)";
            }
        }

        public override int SchemaVersion
        {
            // The version number equals the class-name suffix, one above Update10362.
            get { return 10363; }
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
            // The clone gets its own copy of both cached fields.
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Nothing runs unless the readiness check passes.
                if (!connection.IsConnectionReadyForExecuteACommand())
                    return false;

                // No NULL or NOT NULL is given, so nullability follows the server default.
                // Existing values longer than 50 characters make the statement fail, and the catch
                // returns that as false.
                string query = @"ALTER TABLE Customers ALTER COLUMN Country nchar(50);";
                var task = connection.ExecuteNonQuery(query);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
