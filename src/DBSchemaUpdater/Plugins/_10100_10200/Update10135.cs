/*
 * Drops [adminTool].[SetInitialCounters] as the first step of a move; Update10136 then creates the
 * procedure under [counters]. With the drop in its own update, the later CREATE PROCEDURE stays
 * the only statement in its batch, as SQL Server requires. The plugin's ID, description, version
 * and release date are fixed for the class, and the ID and date are cached in fields on first
 * read.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10135 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        { 
            get
            {
                return "Rename stored procedure SetInitialCounters from [adminTool] to [Counters]- Step 1";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // Version 10135 sits directly below Update10136, which recreates the dropped
                // procedure.
                return 10135;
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
                // When the connection check fails, the method returns false before any SQL is
                // sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                string sqlStatement = @"DROP PROCEDURE [adminTool].[SetInitialCounters];";
                
                // ExecuteNonQuery returns a task of bool, and its Result after Wait becomes this
                // method's answer.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();
                return task.Result;
            }
            catch 
            {
                // Exceptions are swallowed here, so a failed drop and an unready connection look
                // the same to the caller.
                return false;
            }
        }        
                
        #endregion
    }
}
