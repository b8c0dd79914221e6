/*
 * Defines a schema update that removes the PublicID1, PublicID2, PublicID3 and Pickmarked columns
 * from the CKeys table. The ID, SchemaVersion and ReleaseDateTime properties identify the step to
 * the updater. ApplyUpdate runs the ALTER on the given connection, waits for it to finish and
 * reports the outcome as a Boolean instead of throwing.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10186 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Filled on the first read of ID and reused after that; the default value means it has not
        /// been computed yet.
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
                return "Drop columns from CKeys table (Pickmarked and PublidIDs)";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10186;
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
            // MemberwiseClone copies the fields, so a clone keeps any ID or release time already
            // cached.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
                
                // All four columns are dropped in one ALTER statement, so SQL Server removes
                // either all of them or none.
                const String query = @"ALTER TABLE CKeys DROP COLUMN PublicID1, PublicID2, PublicID3, Pickmarked;";

                Task<Boolean> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks until the command ends and throws if the task faulted; the catch
                // below turns that into false.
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
