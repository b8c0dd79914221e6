/*
 * Creates the [cKeys].[CreateCKey] stored procedure, which inserts one row into the CKeys table
 * from its 37 parameters. It needs the [cKeys] schema from Update00161 to exist when it is
 * created, and it inserts into the table from Update00162 when executed. ApplyUpdate checks that
 * the connection is ready, sends the CREATE PROCEDURE batch, blocks on the task and returns its
 * Boolean result, turning any exception into false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Creation of the Stored Procedure [cKey].[CreatecKey] 
    /// </summary>
    public class Update00166 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// The first read derives the GUID from GuidUtils.DnsNamespace and GetType().ToString(),
        /// the namespace-qualified name DBSchemaUpdater.Plugins.Update00166; later reads return the
        /// cached _Guid.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Creation of the Stored Procedure [cKey].[CreatecKey] ";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 166;
            }
        }

        /// <summary>
        /// The release date is built on first read; default(DateTime) serves as the unset marker.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 8, 1);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Shallow copy; both cached fields are copied along.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Public Methods

        #region Public Methods

        public override Boolean ApplyUpdate(Object connection)
        {
            try
            {
                // A connection that is not ready yields false without sending the batch.
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // Parameters with defaults may be omitted: Lockings becomes 16,
                // ProgrammingInfo_Mode 1, the serial number and both electronic-product IDs 0, and
                // the three dates 1900-01-01 00:00:00, the lowest value smalldatetime can hold.
                // The rest have no default, so a call must pass them, even as NULL for nullable
                // columns. The INSERT matches columns and values by position, so both lists must
                // keep the same order when a field is added. CREATE PROCEDURE fails if the
                // procedure already exists, which a second run reports as false.
                const string sqlCommand = @"CREATE PROCEDURE [cKeys].[CreateCKey]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @CKeyType tinyint,    
    @Deleted bit,
    @Pickmarked bit,    
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,    
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_Hardware_CompVersion int,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6),
    @ProgrammingInfo_Wafer_Number int,
    @ProgrammingInfo_Wafer_CoordinateX int,
    @ProgrammingInfo_Wafer_CoordinateY int,
    @ProgrammingInfo_Options_AA varbinary(8),
    @ProgrammingInfo_Options_C varbinary(8),
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,
    @ProgrammingInfo_Firmware_BoardFCode tinyint,
    @ProgrammingInfo_Firmware_BoardAACode tinyint,  
    @ProgrammingInfo_Firmware_BoardFlavorCode int,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardStamp int
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted, Pickmarked, 
        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, @Pickmarked, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp)
END;";

                var task = connection.ExecuteNonQuery(sqlCommand);
                // Wait blocks until the batch completes and rethrows a faulted task's error, which
                // the catch converts to false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
