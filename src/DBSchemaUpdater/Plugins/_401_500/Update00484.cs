/*
 * Adds a nullable char(30) column named ActivationCodeRandomPart to the Systems table, whose
 * actual name DatabaseUtils.GetDBTableName resolves. The procedure body written by Update00485
 * inserts into this column. ApplyUpdate runs the single statement and waits for its outcome.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00484 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Add the field ActivationCodeRandomPart to the Systems table";
        public override int SchemaVersion => 484;
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 13);
                }
                return _ReleaseDateTime;
            }
        }

        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                // Existing rows get NULL in the new column because no default or NOT NULL is
                // given. Running the statement again fails because the column already exists.
                string sqlCommandText = string.Format(@"ALTER TABLE {0} ADD ActivationCodeRandomPart char(30);", DatabaseUtils.GetDBTableName("Systems"));  
                Task<bool> ret = DatabaseUtils.ExecuteNonQuery(connection, sqlCommandText);
                ret.Wait();
                return ret.Result;                
            }
            catch
            {
                // A failed ALTER TABLE shows up either here or as a false task result, and the
                // caller cannot tell which.
                return false;
            }
        }
    }
}
