/*
 * Changes Systems.City to nchar(50) as one exported schema update plugin. It checks the
 * connection, runs one ALTER TABLE, and waits on its task for a boolean outcome.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.ComponentModel.Composition;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    [Export(typeof(IDatabaseUpdatePlugin))]
    public class Update10423 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Because the ID comes from the type's full name, including the namespace, renaming or
        /// moving the class yields a different ID.
        /// </summary>
        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
        public override string Description { get { return "Change Systems City to nchar(50)"; } }

        public override int SchemaVersion
        {
            get
            {
                return 10423;
            }
        }
        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 12, 22);

        public IDatabaseUpdatePlugin Clone()
        {
            // Copies every field, including the cached _Guid and _ReleaseDateTime values, one by
            // one into the new instance.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // Values longer than 50 characters make the statement fail, and the method then
                // returns false.
                string cmdString = "ALTER TABLE Systems ALTER COLUMN City nchar(50);";


                var t = DatabaseUtils.ExecuteNonQuery(connection, cmdString);
                t.Wait();

                return t.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
