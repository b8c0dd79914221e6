/*
 * Creates [installationCounters].[SetInitialInstallationCountersByID], the second of two updates
 * after Update10137 drops the [adminTool] procedure. The new procedure inserts one
 * dbo.InstallationCounters row for an installation ID and seeds its five next-ID counters with 1.
 * ApplyUpdate runs the CREATE on the given connection and returns its bool outcome, or false if
 * the connection check fails or an exception occurs.
 */
namespace DBSchemaUpdater.Plugins._10100_10200
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;

    public class Update10138 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        /// <summary>
        /// Backing field for ReleaseDateTime, filled lazily by its getter.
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
                return "Rename stored procedure SetInstallationCountersByID from [adminTool] to [installationCounters]- Step 2";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10138;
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
            // This is a shallow copy, so both cached value-type fields carry over to the clone.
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

                // @IDInstallation defaults to 0. EXEC without arguments therefore inserts (0, 1,
                // 1, 1, 1, 1), and EXEC with @IDInstallation = 12 inserts (12, 1, 1, 1, 1, 1). The
                // CREATE fails if the [installationCounters] schema is missing or the name is
                // already taken.
                string sqlStatement = @"CREATE PROCEDURE [installationCounters].[SetInitialInstallationCountersByID]
   @IDInstallation int = 0
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.InstallationCounters (IDInstallation, NextIDSystem, NextIDKeyHolder, NextIDHandOutInHeader, NextIDHandOutInItem, NextIDUser) VALUES (@IDInstallation, 1, 1, 1, 1, 1)
END;";
                
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                task.Wait();
                // This is true only when the executed statement's task reports success.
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
