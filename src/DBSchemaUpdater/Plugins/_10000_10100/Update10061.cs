using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    /// <summary>
    /// Schema update 10061: removes the [companyCounters].[UpdateNextCLIQGoSerialNumber] procedure.
    /// </summary>
    public class Update10061 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Return the Unique ID that represents this class
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The empty Guid marks "not yet computed". The value is cached after the first
                // read.
                if (_Guid == default(Guid))
                {
                    // The ID follows the full type name, so renaming the class alters it.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        /// Return the Update's description
        /// </summary>
        public override string Description
        {
            get { return @"drop the [companyCounters].[UpdateNextCLIQGoSerialNumber] stored procedure"; }
        }

        /// <summary>
        /// Return the version this update represents.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10061; }
        }

        /// <summary>
        /// The UTC release DateTime
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The default DateTime marks "not yet set". The value has Kind Unspecified.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 7, 15);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Make a shallow copy of this object
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy that shares the cached values.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Apply the juicy updates to the DB.
        /// </summary>
        /// <param name="connection">The connection to desktopDB</param>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                //Verify connection state
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // There is no existence guard, so if the procedure is already gone the command
                // fails and the method returns false.
                string strSQLCommand = @"DROP PROCEDURE [companyCounters].[UpdateNextCLIQGoSerialNumber];";
                var nonQueryExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                nonQueryExecutionTask.Wait();
                return nonQueryExecutionTask.Result;
            }
            catch
            {
                // Exceptions from the readiness check or from the command both yield false.
                return false;
            }
        }
    }
}
