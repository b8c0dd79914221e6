/*
 * Defines a schema update that removes the PublicID1, PublicID2, PublicID3 and Pickmarked columns
 * from the ElectronicKeys table. The ID, SchemaVersion and ReleaseDateTime properties identify the
 * step to the updater. ApplyUpdate checks the connection, runs one ALTER statement, waits for it
 * and reports the result as a Boolean.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10187 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Filled lazily by the ID getter; the default value means it has not been computed yet.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The input is the type's full name, namespace included.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Drop columns from ElectronicKeys table (Pickmarked and PublidIDs)";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10187;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 16);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // A memberwise copy, so cached field values carry over to the clone.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                
                // The four columns are dropped in a single statement, so they go together or not
                // at all.
                const String query = @"ALTER TABLE ElectronicKeys DROP COLUMN PublicID1, PublicID2, PublicID3, Pickmarked;";

                Task<Boolean> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // If the task faulted, Wait throws, and the catch returns false.
                t.Wait();

                return t.Result;
            }
            catch
            {
                // Any failure in the readiness check, the command or the wait ends up here as
                // false.
                return false;
            }
        }
    }
}
