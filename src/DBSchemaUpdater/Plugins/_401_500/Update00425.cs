namespace DBSchemaUpdater.Plugins._401_500
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;    

    /**
     * <summary>
     * Plugin update for: #425 Edit the stored procedure [adminTool].[SetPreSelectedElectronicProducts] to add AACompanyCode
     * </summary>
    **/
    public class Update00425 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Edit the stored procedure [adminTool].[SetPreSelectedElectronicProducts] to add AACompanyCode";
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
                return 425;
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
@"ALTER PROCEDURE [adminTool].[SetPreSelectedElectronicProducts]
@ASIC2_AAKeyElectronicProductID int = 0,
@ASIC2_CKeyElectronicProductID int = 0,
@ASIC2_KeyElectronicProductID int = 0,
@ASIC2_CylinderElectronicProductID int = 0,
@CLIQGo_AAKeyElectronicProductID int = 0,
@CLIQGo_KeyElectronicProductID int = 0,
@CLIQGo_CylinderElectronicProductID int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Configuration SET ASIC2_AAKeyElectronicProductID = @ASIC2_AAKeyElectronicProductID, ASIC2_CKeyElectronicProductID = @ASIC2_CKeyElectronicProductID, 
        ASIC2_KeyElectronicProductID = @ASIC2_KeyElectronicProductID, ASIC2_CylinderElectronicProductID = @ASIC2_CylinderElectronicProductID, 
        CLIQGo_AAKeyElectronicProductID = @CLIQGo_AAKeyElectronicProductID, CLIQGo_KeyElectronicProductID = @CLIQGo_KeyElectronicProductID, 
        CLIQGo_CylinderElectronicProductID = @CLIQGo_CylinderElectronicProductID WHERE AACompanyCode = @AACompanyCode;
END;";

                // The update is now limited to Configuration rows of the given company code; any
                // product ID left unspecified is written as 0, overwriting the stored value rather
                // than keeping it.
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
