/*
 * Redefines the stored procedure cKeys.CreateCKey, which inserts one CKeys row from its
 * parameters, including PublicID1, PublicID2 and PublicID3, which step 585's update procedure does
 * not set. ApplyUpdate checks the connection, sends the ALTER PROCEDURE text as one command
 * through DatabaseUtils, waits for the task and returns its bool. Any exception yields false. The
 * parameter defaults match those of UpdateCKeyByID, so a key created and later updated with the
 * same omitted arguments gets the same values. ID and ReleaseDateTime are lazily cached, and Clone
 * copies the cache shallowly.
 */
using System;
using System.Data.Entity;


using Interfaces.Entities.AdminTool;


using DBSchemaUpdater;
using DBSchemaUpdater.Plugins;
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

//=================================================================================
//=================================================================================
//=================================================================================
namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00586 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Routines    

        /// <summary>
        /// When the connection check fails, the method returns false and leaves the procedure as it
        /// was.
        /// </summary>
        public override bool ApplyUpdate(object connection)
       {
        
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // The INSERT's column list and VALUES list are positional, so adding or moving a
                // column means editing both in the same place. Omitted optional parameters are
                // stored as their defaults: a key created without @Lockings gets 16, and one
                // created without @ProgrammingInfo_Mode gets 1. Parameters with no default, such
                // as the PublicID values or @Active, must be passed. A duplicate of
                // IDInstallation, IDSystem and ID is handled only by whatever constraints the
                // table has.
                String procedure =
"ALTER PROCEDURE [cKeys].[CreateCKey]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name varchar(100), \r\n    @Marking char(25), \r\n    @AlternativeMarking char(25), \r\n   @Notes Text,\r\n   @CKeyType tinyint,    \r\n    @Deleted bit,\r\n    @Pickmarked bit,    \r\n    @CLIQIdentity_Group int,\r\n    @CLIQIdentity_ID int,    \r\n    @PublicID1 int,\r\n    @PublicID2 int,\r\n    @PublicID3 int,\r\n    @Lockings tinyint = 16,\r\n    @ProgrammingInfo_Mode tinyint = 1,\r\n    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_SerialNumber int = 0,\r\n    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n    @IDElectronicProductAssigned int = 0,\r\n    @ProgrammingInfo_Hardware_CompVersion int,\r\n    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_Wafer_Lot char(6),\r\n    @ProgrammingInfo_Wafer_Number int,\r\n    @ProgrammingInfo_Wafer_CoordinateX int,\r\n    @ProgrammingInfo_Wafer_CoordinateY int,\r\n    @ProgrammingInfo_Options_AA varbinary(8),\r\n    @ProgrammingInfo_Options_C varbinary(8),\r\n    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,\r\n    @ProgrammingInfo_Firmware_BoardFCode tinyint,\r\n    @ProgrammingInfo_Firmware_BoardAACode tinyint,  \r\n    @ProgrammingInfo_Firmware_BoardFlavorCode int,\r\n    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,\r\n    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,\r\n    @ProgrammingInfo_Firmware_BoardStamp int,\r\n    @Active bit\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT ON;\r\n    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted, Pickmarked, \r\n        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,\r\n        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,\r\n        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,\r\n        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  \r\n        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Active)\r\n   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, @Pickmarked, \r\n        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,\r\n        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,\r\n        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,\r\n        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  \r\n        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Active)\r\nEND;"
                ;
                // The whole procedure text is one command; the returned task carries the bool
                // reported below.
                var task = DatabaseUtils.ExecuteNonQuery(connection, procedure);
               

                // Blocking here means a failed ALTER surfaces as an exception from Wait, which the
                // catch below catches.
                task.Wait();
                // The plugin's success is the task's bool result.
                return task.Result;
            }
            catch
            {
                // Any exception, whether from the connection check, the command or the wait,
                // becomes false.
                return false;
            }

        }

        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy, so the clone shares any identifier and release date already cached.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
     
        }
        #endregion

        #region Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        #region IDatabaseUpdatePlugin Members


        public override Guid ID
        {
            get
            {
                // The first read builds the Guid from the DNS namespace and this type's name and
                // stores it; later reads return the stored value.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }


        public override String Description
        {
            get { return "edit Stored Procedure [cKey].[CreatecKey] "; }
        }

        public override int SchemaVersion
        {
            // Schema step number, following the UpdateCKeyByID change in step 585.
            get { return 586; }
        }

        public override DateTime ReleaseDateTime
        {
            get 
            {
                // Computed on first read and returned from the field afterwards.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 27);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin Explicit Members

        bool IDatabaseUpdatePlugin.Applied
        {
            // Explicit interface members that forward Applied and AppliedDateTime to the base
            // class, which holds their state.
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

        #endregion
        #endregion
    }
}
