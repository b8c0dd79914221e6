namespace DBSchemaUpdater.Plugins._401_500
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;    

    /**
     * <summary>
     * Plugin update for: #429 Alter Stored Procedure [bootloaders].[CreateBootloader] to add AACompanyCode
     * </summary>
    **/
    public class Update00429 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Alter Stored Procedure [bootloaders].[CreateBootloader] to add AACompanyCode";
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
                return 429;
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
@"ALTER PROCEDURE [bootloaders].[CreateBootloader]
    @IDInstallation int,
   @ID int,
   @Name char(50), 
   @Notes text,
   @BootloaderType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename char(30),
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username char(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @AACompanyCode tinyint
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO Bootloaders (IDInstallation, ID, BootloaderType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, 
        CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp,AACompanyCode)
    VALUES (@IDInstallation, @ID, @BootloaderType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username,
        @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp,@AACompanyCode)
END;";

                // Every parameter, including the new AACompanyCode, is required; the column list
                // and VALUES list must stay in the same order, since values bind by position.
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
