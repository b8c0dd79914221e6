/*
 * Drops [adminTool].[UpdateDCSSettings] so that Update10142 can recreate it under the
 * [configuration] schema. The statement has no guard and runs alone in its batch. ApplyUpdate
 * checks the connection first, then executes the statement, blocks on the task and returns its
 * bool, mapping exceptions to false.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10141 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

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
                    // Only the class's runtime type name goes into the ID.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { 
            get
            {
                return "Rename stored procedure UpdateDCSSettings from [adminTool] to [configuration]- Step 1";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // One below Update10142, which creates the replacement procedure.
                return 10141;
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
            // Clone copies fields shallowly, including the cached ID and date.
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

                // The drop fails with a server error when [adminTool].[UpdateDCSSettings] does not
                // exist.
                string sqlStatement = @"DROP PROCEDURE [adminTool].[UpdateDCSSettings];";
                
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                // Wait makes this method synchronous; any fault in the task is thrown here and
                // caught below.
                task.Wait();
                return task.Result;
            }
            catch 
            {
                // Because the exception is swallowed, the caller sees only false.
                return false;
            }
        }        
                
        #endregion
    }
}
