/*
 * Normalizes the DCSBaseURL values in Configuration with one UPDATE. It strips trailing spaces and
 * appends a slash wherever the value does not already end in one. ApplyUpdate checks the
 * connection, runs the statement, waits and returns the result, and any exception becomes false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    /// <summary>
    /// Schema step 588: makes every stored DCSBaseURL end with a slash.
    /// </summary>
    class Update00588 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Properties
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Alter Configuration table to correct DCSBaseURL"; } }

        public override int SchemaVersion { get { return 588; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 28);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                var updateStatement = @"UPDATE Configuration SET DCSBaseURL = (RTRIM(DCSBaseURL) +'/') WHERE DCSBaseURL not like '%/'";

                var task = DatabaseUtils.ExecuteNonQuery(connection, updateStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
