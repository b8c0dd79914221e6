/*
 * Clears the in-use state of every row in dbo.Systems as a data update rather than a schema
 * change. ApplyUpdate reads all systems and then runs an UPDATE with no filter. It returns true
 * only if each execution reports success; a failed execution or any exception yields false.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10010 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override String Description => "Release all the system";

        public override int SchemaVersion => 10010;

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get { 
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2015, 5, 6);
                }
                return _ReleaseDateTime;
            }
                
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                String SQLCommand =
                    @"SELECT * FROM dbo.Systems;";

                // The query result is used only for its Count, which sets how many times the loop
                // below runs.
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteQuery(connection, SQLCommand);
                task.Wait();
                var SystemList = task.Result;

                // The UPDATE has no WHERE clause, so each pass resets InUse, InUseBy, InUseSince
                // and InUseByInstallation on all rows. With an empty table the loop runs zero
                // times and the method still returns true.
                for (Int32 CurrentSystem = 1; CurrentSystem <= SystemList.Count; CurrentSystem++)
                {
                    String SQL =
                    "UPDATE Systems SET InUse = 0, InUseBy = 0, InUseSince = NULL, InUseByInstallation = 0";
                    // Result blocks on the task. A false result throws, so the catch returns false
                    // and the loop stops at the first failing pass.
                    if (!DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQL).Result)
                    {
                        throw new Exception();
                    }
                }


                return true;
            }
            catch
            {
                return false;
            }


        }
    }
}
