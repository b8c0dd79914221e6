namespace DBSchemaUpdater.Plugins._201_300
{
    #region Usings 
        // System
        using System; 
        using System.Threading.Tasks;

        // Framework
        using Interfaces;
        using Interfaces.Entities.AdminTool; 
        using Types; 

        // DBSchemaUpdater
        using DBSchemaUpdater.Utils.Misc;
        using DBSchemaUpdaterCommon;
    #endregion

    /// <summary>
    /// <para>Class <b>Update00290</b>, a class to update the Database schema.</para>
    /// </summary>
    public class Update00290 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields 
        /// <summary>
        /// Unique identifier for this plugin.
        /// </summary>
        private Guid _Guid;

        /// <summary>
        /// Release date/time of this plugin.
        /// </summary>
        private DateTime _ReleaseDateTime;      
        #endregion

        #region Properties 
        /// <summary>
        /// Gets unique identifier for this plugin.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        /// <summary>
        /// Gets description of the plugin.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Create new stored procedure IncPUKTries";
            }
        }

        /// <summary>
        /// Gets database schema version to be updated to.
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 290;
            }
        }

        /// <summary>
        /// Gets release date/time of this plugin.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new System.DateTime(2014, 09, 26);
                return this._ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clones an IDatabaseUpdatePlugin object.
        /// </summary>
        /// <returns>A copy of an IDatabaseUpdatePlugin object.</returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// <para>Applies the updates related with the plugin and the scheme version.</para>
        /// </summary>  
        /// <param name="connection">Object containing a valid database connection.</param>
        /// <returns>true if successful; false otherwise.</returns> 
        public override bool ApplyUpdate(System.Object connection)
        {
            string sCommand;

            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                #region Body -> The code to be executed in the database (BEGIN).
                // string.Format has no arguments here. Braces added to the SQL would make it throw
                // a FormatException.
                sCommand =  string.Format(
@"CREATE PROCEDURE [aaKeys].[IncPUKTries]
@ID int = 0
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE AAKeys SET PUKTries = PUKTries + 1 WHERE ID = @ID
    SELECT PUKTries FROM AAKeys WHERE ID = @ID
END;");

                // Blocking on the task keeps ApplyUpdate synchronous and keeps the versions in
                // order.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sCommand);
                task.Wait();
                return task.Result;
                #endregion Body -> The code to be executed in the database (END).
            }
            catch
            {
                // Any failure here is reduced to false with no further detail.
                return false;
            }
        }
        #endregion
    }
}
