/*
 * Creates [counters].[SetInitialCounters], completing the move begun when Update10135 dropped the
 * [adminTool] copy. The new procedure takes no parameters and inserts one row into dbo.Counters
 * with its three next-ID columns set to 1. As in the other updates, ApplyUpdate checks the
 * connection, runs the single statement synchronously and turns any exception into false.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10136 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        /// <summary>
        /// Cache for ID; Guid.Empty means it has not been built yet.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { 
            get
            {
                return "Rename stored procedure SetInitialCounters from [adminTool] to [Counters]- Step 2";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10136;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2015, 8, 05);
                }

                return this._ReleaseDateTime;
            }
        }
        #endregion

        #region ICloneable Members

        public IDatabaseUpdatePlugin Clone()
        {
            // The cast succeeds because this class implements IDatabaseUpdatePlugin, and the copy
            // is shallow.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        #region IDatabaseUpdatePlugin Members
    
        /// <summary>
        /// Applies the update.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The [counters] schema must already exist. For example, EXEC
                // [counters].[SetInitialCounters] inserts (1, 1, 1) into NextIDInstallation,
                // NextIDReseller and NextIDCustomer. Because there are no parameters, every call
                // inserts an identical row.
                string sqlStatement = @"CREATE PROCEDURE [counters].[SetInitialCounters]
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Counters (NextIDInstallation, NextIDReseller, NextIDCustomer) VALUES (1, 1, 1)
END;";
                
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                // Wait rethrows a fault as an AggregateException, which is caught below and
                // returned as false.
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
