/*
 * Adds the stored procedure that inserts one firmware record, taking a parameter for every column
 * of the Firmwares table. ApplyUpdate checks the connection, runs the CREATE PROCEDURE
 * synchronously through DatabaseUtils.ExecuteNonQuery and returns its result, with any exception
 * turned into false. The procedure is created in the firmwares schema from version 215 and inserts
 * into a table named Firmwares, as created in version 216.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00220:DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        #region  AbstractDatabaseUpdatePluginBase Implementation
        
        
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Create Stored Procedure [firmwares].[CreateFirmware]"; }
        }

        public override int SchemaVersion
        {
            get { return 220; }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if(_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 8, 12);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone()
        {
            return (Update00220)base.MemberwiseClone();
        }


        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // None of the parameters has a default, so a call must pass all seventeen. Name,
                // Notes and Filename may be passed as NULL because their columns allow it. The
                // caller supplies @ID, and the unique index from version 218 rejects a second row
                // with the same installation and ID, which makes the whole INSERT fail.
                String strCommand = String.Format(@"CREATE PROCEDURE [firmwares].[CreateFirmware]
    @IDInstallation int,
   @ID int,
   @Name char(50), 
   @Notes text,
    @ASICType tinyint,    
   @FirmwareType tinyint,    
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
    @Features_SupportRemotePDAlternativeFCodes bit
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO Firmwares (IDInstallation, ID, ASICType, FirmwareType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, 
        CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp, Features_SupportRemotePDAlternativeFCodes)
    VALUES (@IDInstallation, @ID, @ASICType, @FirmwareType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, 
        @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp, @Features_SupportRemotePDAlternativeFCodes)
END;");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                task.Wait();

                // This returns the outcome of the CREATE only; this update inserts no firmware
                // row.
                return task.Result;
            }
            catch(Exception)
            {
                return false;
            }
        }
        #endregion
    }
}
