/*
 * Drops [adminTool].[SetPreselectedElectronicProducts] as step one of a move; Update10144 then
 * creates the procedure in the [configuration] schema. ApplyUpdate checks the connection, runs the
 * single DROP, waits for it to complete and returns the task's bool, turning any exception into
 * false. ID and ReleaseDateTime are computed once per instance and cached.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10143 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        /// <summary>
        /// Empty until ID is first read.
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
                return "Rename stored procedure SetPReselectedElectronicProducts from [adminTool] to [configuration]- Step 1";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // Directly below 10144, the create step of this pair.
                return 10143;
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
            // Being a shallow field copy, the clone keeps this instance's cached ID and date.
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

                // This DROP has no guard, so the server raises an error when the procedure is
                // absent; the step succeeds only on a database that still has it.
                string sqlStatement = @"DROP PROCEDURE [adminTool].[SetPreselectedElectronicProducts];";
                
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                // Blocks the calling thread until the server finishes the DROP.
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
