/*
 * Redefines cKeys.CreateCKey as a versioned schema update step; the procedure inserts one row into
 * CKeys from a long, fully defaulted parameter list and then returns that row. The ID and
 * ReleaseDateTime getters compute lazily and cache in backing fields, and SchemaVersion orders the
 * step after 10849. ApplyUpdate checks the connection, runs the ALTER PROCEDURE batch
 * synchronously and returns the batch's bool result, or false when anything throws.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10850 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the computed ID; while it equals the default Guid, the getter computes it.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The input is the runtime type name, so renaming or moving the class changes
                    // what is passed to GuidUtils.Create.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            } // get
        } // ID

        public override string Description
        {
            get
            {
                return "Change the stored procedure [cKeys].[CreateCKey]";
            } // get
        } // Description

        public override int SchemaVersion
        {
            get { return 10850; }
        } // SchemaVersion

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Created once on the first read and returned from the backing field
                    // afterwards.
                    _ReleaseDateTime = new DateTime(2016, 04, 18);
                }

                return _ReleaseDateTime;
            } // get
        } // ReleaseDateTime

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies both cached value-type fields into the new instance.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        } // Clone        

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false without touching the database when the connection cannot run a
                // command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every parameter has a default, so a caller can create a key by passing only the
                // fields it knows. Omitted date fields fall back to the fixed timestamps in the
                // defaults, both option blobs to eight zero bytes, Lockings to 16, Active to 1 and
                // RecordVersion to 1. @NewCKeyID is written to the ID column. The final SELECT
                // reads the row back by ID, IDInstallation and IDSystem, so the caller gets every
                // column of the stored row. SET NOCOUNT ON suppresses the insert's row-count
                // message so the SELECT is the procedure's result. The column list and VALUES list
                // pair by position, so any new column must be added to both at the same place.
                string sqlStatement = "ALTER PROCEDURE [cKeys].[CreateCKey]\r\n" +
"   @NewCKeyID int =0,\r\n" +
"    @IDInstallation int = 0,\r\n" +
"   @IDSystem int = 0,\r\n" +
"   @Name nvarchar(100) = '', \r\n" +
"    @Marking nchar(25) = '', \r\n" +
"    @AlternativeMarking nvarchar(25) = '',  \r\n" +
"   @Notes nvarchar(max) = '',\r\n" +
"   @CKeyType tinyint = 0,    \r\n" +
"    @Deleted bit = 0,\r\n" +
"    @CLIQIdentity_Group int = 0,\r\n" +
"    @CLIQIdentity_ID int = 0,    \r\n" +
"    @Lockings tinyint = 16,\r\n" +
"    @ProgrammingInfo_Mode tinyint = 1,\r\n" +
"    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',\r\n" +
"    @ProgrammingInfo_SerialNumber int = 0,\r\n" +
"    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n" +
"    @IDElectronicProductAssigned int = 0,\r\n" +
"    @ProgrammingInfo_Hardware_CompVersion int = 0,\r\n" +
"    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',\r\n" +
"    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',\r\n" +
"    @ProgrammingInfo_Wafer_Lot char(6) ='',\r\n" +
"    @ProgrammingInfo_Wafer_Number int = 0,\r\n" +
"    @ProgrammingInfo_Wafer_CoordinateX int = 0,\r\n" +
"    @ProgrammingInfo_Wafer_CoordinateY int = 0,\r\n" +
"    @ProgrammingInfo_Options_AA varbinary(8) = 0x0000000000000000,\r\n" +
"    @ProgrammingInfo_Options_C varbinary(8) = 0x0000000000000000,\r\n" +
"    @ProgrammingInfo_Firmware_DownloadedStatus tinyint = 1,\r\n" +
"    @ProgrammingInfo_Firmware_BoardFCode tinyint = 0,\r\n" +
"    @ProgrammingInfo_Firmware_BoardAACode tinyint = 0,  \r\n" +
"    @ProgrammingInfo_Firmware_BoardFlavorCode int = 0,\r\n" +
"    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint = 0,\r\n" +
"    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint = 0,\r\n" +
"    @ProgrammingInfo_Firmware_BoardStamp int = 0,\r\n" +
"    @Active bit = 1,\r\n" +
"    @RecordVersion int = 1\r\n" +
"AS     \r\n" +
"BEGIN\r\n" +
"    SET NOCOUNT ON;\r\n" +
"\r\n" +
"    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,  \r\n" +
"        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,\r\n" +
"        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
"        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,\r\n" +
"        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
"        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, \r\n" +
"        Active, RecordVersion)\r\n" +
"   VALUES (@IDInstallation, @IDSystem, @NewCKeyID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, \r\n" +
"        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,\r\n" +
"        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
"        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,\r\n" +
"        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
"        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp,\r\n" +
"        @Active, @RecordVersion)\r\n" +
"\r\n" +
"      SELECT * FROM CKeys WHERE (ID = @NewCKeyID) AND (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)\r\n" +
"END;";

                // Submits the batch on the caller's connection; the task carries the bool outcome.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlStatement);
                // Wait makes the call synchronous, so Result below is already final.
                task.Wait();

                return task.Result;
            } // try
            catch
            {
                // Any exception from checking, executing or waiting is reported as false.
                return false;
            } // catch
        } // ApplyUpdate        
    } // Update10850  
} // DBSchemaUpdater.Plugins._10100_10200
