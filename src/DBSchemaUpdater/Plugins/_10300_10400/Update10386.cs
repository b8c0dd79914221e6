using System;
using System.Threading.Tasks;
using System.Text;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    // In this database update, the field RecordVersion is added to the AA-Keys
    public class Update10386 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add the field RecordVersion to the AA-Keys";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10386;
            }
        }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2015, 12, 11);
                }
                return this._ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection returns false before the statement is built.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                StringBuilder ssql = new StringBuilder();
                // NOT NULL with DEFAULT 1 fills every existing key row with 1 as the column is
                // created, and the default constraint gets a system-generated name. Procedures
                // that reference AAKeys.RecordVersion, as in Update10387 and Update10388, fail to
                // compile until this column exists.
                ssql.Append("ALTER TABLE AAKeys ADD RecordVersion INT NOT NULL DEFAULT 1;");

                Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, ssql.ToString());
                task.Wait();
                // The task result becomes the update's outcome; an exception from the wait goes to
                // the catch.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
