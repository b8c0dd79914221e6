namespace DBSchemaUpdater.Plugins._401_500
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;    

    /**
     * <summary>
     * Plugin update for: #423 Alter stored procedure set initial counters
     * </summary>
    **/
    public class Update00423 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached identifier derived from the type name; renaming the class changes it.
        /// </summary>
        private Guid _Guid;

        /**
         * <summary>
         * Gets the unique guid for the plugin.
         * </summary>
        **/
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Deterministic name-based Guid, identical across instances and runs of this
                    // type.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;

        /**
         * <summary>
         * Gets the description of the plugin.
         * </summary>
        **/
        public override string Description
        {
            get
            {
                return "Alter stored procedure set initial counters";
            }
        }
        
        /**
         * <summary>
         * Gets an integer representing the schema version.
         * </summary>
        **/
        public override int SchemaVersion
        {
            get
            {
                // Must stay unique and ordered relative to the other schema steps.
                return 423;
            }
        }
        
        /**
         * <summary>
         * Gets the release date of this plugin.
         * </summary>
        **/
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 11, 4);
                }
                return _ReleaseDateTime; 
            }
        }

        /**
         * <summary>
         * Clone the plugin.
         * </summary>
        **/
        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy that carries over whatever cached values are already set.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        
        /**
         * <summary>
         * This is where the magic happens.
         * </summary>
        **/        
        public override bool ApplyUpdate(object connection)
        {
            var result = false;
            try
            {
                // Fails the step early when the connection cannot execute a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                /*
                 * Write here any commands you want to execute.
                 * On success for all commands, return true.
                 * On error, return false.
                 */
                const string CommandText =
@"ALTER PROCEDURE [adminTool].[SetInitialCounters]
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Counters (NextIDInstallation, NextIDReseller, NextIDCustomer) VALUES (1, 1, 1)
END;";

                // The altered procedure inserts a new counters row with every next ID set to 1
                // each time it is called; it does not check for an existing row.
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);                
                task.Wait();
                result = task.Result;
            }
            catch (Exception ex)
            {
                // Exceptions from the ALTER, including those surfaced by Wait, report the step as
                // failed.
                result = false;
            }

            return result;
        }
    }
}
