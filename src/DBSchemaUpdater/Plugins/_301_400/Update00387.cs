/*
 * Creates [counters].[GetNextAAKeyHWUID] as the schema step with SchemaVersion 387. The procedure
 * returns the current NextAAKeyHWUID and increments it in the same statement. It depends on the
 * column added by the SchemaVersion 385 step. ApplyUpdate only installs the procedure.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00387 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the empty Guid until ID is first read.
        /// </summary>
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Derived once from the full type name and cached.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }
        

        public override string Description
        {
            get
            {
                return "Create the stored procedure [counters].[GetNextAAKeyHWUID]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 387;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 11, 3);

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy carrying cached fields.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }


        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false without sending SQL when the connection isn't ready.
                if (!(DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)))
                    return false;

                // OUTPUT deleted. returns the value from before the increment. Starting from the
                // column default of 1, the first call returns 1 and stores 2, and the second
                // returns 2 and stores 3. Without a WHERE, every Counters row is incremented and
                // output. CREATE makes a second run fail.
                string cmd = string.Format(
                                                    "CREATE PROCEDURE [counters].[GetNextAAKeyHWUID]\r\n" +
                                                    "AS\r\n"+
                                                    "BEGIN\r\n" +
                                                    "   SET NOCOUNT ON;\r\n" +
                                                    "   UPDATE Counters SET NextAAKeyHWUID = NextAAKeyHWUID + 1\r\n" +
                                                    "   OUTPUT deleted.NextAAKeyHWUID\r\n"+
                                                    "END;"
                                                    );

                Task<bool> executeTask = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks so the step's result is final.
                executeTask.Wait();
                return executeTask.Result;
            }
            catch
            {
                // Every exception is reported as false.
                return false;
            }
        }
    }
}
