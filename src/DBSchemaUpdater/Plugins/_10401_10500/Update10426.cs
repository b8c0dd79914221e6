/*
 * Removes the CaseNo column from the Systems table as one exported schema update step. It uses the
 * same connection check, synchronous execution, and exception-to-false handling as the other
 * plugins.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.ComponentModel.Composition;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    [Export(typeof(IDatabaseUpdatePlugin))]
    public class Update10426 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
        public override string Description { get { return "Drop CaseNo column to Systems"; } }

        public override int SchemaVersion
        {
            get
            {
                return 10426;
            }
        }
        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 12, 22);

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


                // DROP COLUMN cannot be repeated: a second run, or any index or constraint that
                // still depends on CaseNo, makes SQL Server reject it, and the method returns
                // false. When it succeeds, the column's data is gone.
                string cmdString = "ALTER TABLE Systems DROP COLUMN CaseNo;";


                var t = DatabaseUtils.ExecuteNonQuery(connection, cmdString);
                t.Wait();

                // A true result only passes on what DatabaseUtils reported; this plugin has no way
                // to restore the dropped column.
                return t.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
