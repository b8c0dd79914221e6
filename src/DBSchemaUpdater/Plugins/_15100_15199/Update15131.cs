/*
 * Replaces the body of [electronicKeys].[RestoreElectronicKeyFromBackup]. The new body inserts a
 * single ElectronicKeys row from its parameters. These cover identity, naming, CLIQ identity,
 * programming details (hardware, wafer, options and firmware), DST bounds, a replacement flag and
 * a record version. The properties identify the plugin, with ID and ReleaseDateTime computed on
 * first read and cached. ApplyUpdate checks the connection, sends the ALTER script through
 * ExecuteNonQuery, blocks on the resulting task and returns its bool. Any exception becomes false.
 */
using System;
using System.Threading.Tasks;

using UT = DBSchemaUpdater.Utils;
using IEAT = Interfaces.Entities.AdminTool;
using DBSU = DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15131: DBSU.DatabaseUpdatePluginBase, IEAT.IDatabaseUpdatePlugin
    {
        #region Variables

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                // default(Guid) marks "not yet computed". The first read fills _Guid from the
                // type's full name, so a renamed or moved class gets a different input.
                if (_Guid == default(Guid))
                {
                    _Guid = UT.Misc.GuidUtils.Create(UT.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                // Only names the altered procedure; ApplyUpdate builds its own script and doesn't
                // use this string.
                return "ALTER PROCEDURE [electronicKeys].[RestoreElectronicKeyFromBackup]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                // Returns the same number as the class name.
                return 15131;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 24);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Methods

        public IEAT.IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies the two cached fields, so a clone matches the original
            // wherever those values were already read.
            return (IEAT.IDatabaseUpdatePlugin)(MemberwiseClone());
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No script runs on a connection that fails this check; the caller gets false.
                if (!DBSU.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER PROCEDURE only succeeds if the procedure already exists; otherwise the
                // execution fails and the method returns false. @Replaced is the only parameter
                // without a default, so every call of the procedure must pass it, or SQL Server
                // rejects the call. All other parameters can be left out.
                string query =
                    "ALTER PROCEDURE [electronicKeys].[RestoreElectronicKeyFromBackup]\r\n" +
                    "   @ID int = 0,\r\n" +
                    "    @IDInstallation int = 0,\r\n" +
                    "   @IDSystem int = 0,\r\n" +
                    "    @IDMechanicalPosition int = 0,\r\n" +
                    "    @IDKeyGroup int = 0,\r\n" +
                    "   @Name nvarchar(100) ='', \r\n" +
                    "    @Marking nchar(25) = '', \r\n" +
                    "    @AlternativeMarking nvarchar(25) = '', \r\n" +
                    "   @Notes nvarchar(max) = '',\r\n" +
                    "   @ElectronicKeyType tinyint = 0,    \r\n" +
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
                    "    @StartDST SmallDateTime = '1900-01-01 00:00:00',\r\n" +
                    "    @EndDST SmallDateTime = '1900-01-01 00:00:00',\r\n" +
                    "   @Replaced tinyint,\r\n" +
                    "   @RecordVersion int = 1\r\n" +
                    "\r\n" +
                    "AS    \r\n" +
                    "BEGIN\r\n" +
                    "    SET NOCOUNT OFF;\r\n" +
                    "\r\n" +
                    "    INSERT INTO ElectronicKeys (ID, IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, Deleted,  \r\n" +
                    "        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,\r\n" +
                    "        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
                    "        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,\r\n" +
                    "        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
                    "        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, \r\n" +
                    "        ProgrammingInfo_Firmware_BoardStamp,StartDST,EndDST,Replaced, RecordVersion)\r\n" +
                    "   VALUES (@ID, @IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @Name, @Marking, @AlternativeMarking, @Notes, @ElectronicKeyType, @Deleted,  \r\n" +
                    "        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,\r\n" +
                    "        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
                    "        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,\r\n" +
                    "        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
                    "        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, \r\n" +
                    "        @ProgrammingInfo_Firmware_BoardStamp,@StartDST,@EndDST,@Replaced, @RecordVersion)\r\n" +
                    "        \r\n" +
                    "END;";

                Task<bool> task = DBSU.DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks until the script has run; a fault surfaces here as an
                // AggregateException.
                task.Wait();

                // True only when ExecuteNonQuery's task reports success.
                return task.Result;
            }
            catch
            {
                // This bare catch swallows every exception, whether from the connection check, the
                // execution or Wait, and reports it as false.
                return false;
            }
        }

        #endregion
    }
}
