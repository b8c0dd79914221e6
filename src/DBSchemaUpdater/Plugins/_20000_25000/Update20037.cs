/*
 * Creates the stored procedure [remotePDs].[CreateRemotePD], which inserts one RemotePDs row and
 * then returns that row by selecting on its ID, installation and system. The procedure does not
 * generate the ID: @NewRemotePDID is stored exactly as given, so the caller must supply an unused
 * value. ApplyUpdate follows the same path as the other plugins: it checks the connection,
 * executes the batch synchronously and reports success as a bool. CREATE fails if the procedure
 * already exists.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;




namespace DBSchemaUpdater.Plugins._20000_25000
{
    /// <summary>
    /// Create Stored Procedures related to RemotePDs Entity
    /// </summary>   
    public class Update20037 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        ///     Unique identifier of this scriptUpdater.
        /// </summary>
        public override Guid ID
        {
            // Computed and stored on the first read, then returned from _Guid on later reads.
            get { return _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        /// <summary>
        /// Description of this script updater.
        /// </summary>
        public override string Description
        {
            get { return "Create the sotred procedure [remotePDs].[CreateRemotePD]"; }
        }

        /// <summary>
        ///   Schema version of target database that increases with this update.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 20037; }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        ///     Returns the release date of the current setup.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is cached the same way as the ID, in a field that starts at the default
                // DateTime.
                return _ReleaseDateTime == default(DateTime)
                        ? _ReleaseDateTime = new DateTime(2016, 9, 28)
                        : _ReleaseDateTime;
            }
        }


        /// <summary>
        ///     Creates a clone of this instance.
        /// </summary>        
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// Apply database update.
        /// </summary>
        /// <param name="connection">An open SqlConnection in which is executed the update</param>
        /// <returns>true if success, false if failed.</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                                
                // Values are matched to columns by position in the INSERT list, not by the order
                // the parameters are declared. IDElectronicProductAssigned comes before
                // ProgrammingInfo_MACAddress in both lists, so any new column must go in the same
                // position in each. @RecordVersion defaults to 1, the same value as the RemotePDs
                // column default that Update20034 adds.
                string commandText = @"CREATE PROCEDURE [remotePDs].[CreateRemotePD]
    @NewRemotePDID int = 0,
    @IDInstallation int = 0,
   @IDSystem int = 0,    
   @Name nvarchar(100) ='', 
    @Marking nchar(25) = '', 
    @Label nchar(25) = '', 
   @Notes nvarchar(max) = '',
   @RemotePDType tinyint = 0,    
    @Deleted bit = 0,
    @CLIQIdentity_Group int = 0,
    @CLIQIdentity_ID int = 0,    
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber char(20) = '',
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @ProgrammingInfo_MACAddress char(12) = '',
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_AlternativeFCodesUsed Bit = 0,
   @RecordVersion int = 1
AS     
BEGIN
    SET NOCOUNT ON;

    INSERT INTO RemotePDs (ID, IDInstallation, IDSystem, Name, Marking, Label, Notes, RemotePDType, Deleted,  
        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_MACAddress, ProgrammingInfo_AlternativeFCodesUsed, RecordVersion)
   VALUES (@NewRemotePDID, @IDInstallation, @IDSystem, @Name, @Marking, @Label, @Notes, @RemotePDType, @Deleted,  
        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_MACAddress, @ProgrammingInfo_AlternativeFCodesUsed, @RecordVersion)
        
        SELECT * FROM RemotePDs WHERE (ID = @NewRemotePDID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)

END;";

                Task<bool> boolResult = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocking here keeps ApplyUpdate synchronous for its caller; any exception raised
                // while waiting ends in the catch.
                boolResult.Wait();
                return boolResult.Result;
            }
            catch
            {
                // Every exception, including a failed CREATE, is reported only as false, without
                // its details.
                return false;
            }    
        }
    }
}
