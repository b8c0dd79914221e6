/*
 * Redefines the stored procedure cKeys.UpdateCKeyByID, which overwrites one CKeys row picked by
 * the combination of IDInstallation, IDSystem and ID. ApplyUpdate checks the connection and sends
 * the whole ALTER PROCEDURE text as one command through DatabaseUtils. It then blocks on the
 * returned task and reports its bool, with any exception turned into false. The procedure sets
 * every listed data column from its parameter, including Lockings, the ProgrammingInfo group and
 * Active. It does not set the three key columns or the PublicID columns that step 586's CreateCKey
 * writes. ID and ReleaseDateTime are computed lazily and cached, and Clone copies them shallowly.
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
    public class Update00585 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Routines    

        /// <summary>
        /// Returns false without sending anything when the connection is not ready.
        /// </summary>
        public override bool ApplyUpdate(object connection)
       {
        
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // Parameters with a default (Lockings 16, ProgrammingInfo_Mode 1, SerialNumber 0,
                // IDElectronicProductUsed 0, IDElectronicProductAssigned 0, and the date fields)
                // may be left out by callers. Leaving one out does not keep the stored value: the
                // UPDATE writes the default, so a key with Lockings 8 updated without @Lockings
                // ends up at 16. Parameters with no default, such as
                // @ProgrammingInfo_Hardware_CompVersion or @Active, must be supplied. If no row
                // matches all three key values, nothing changes.
                String procedure =
"ALTER PROCEDURE [cKeys].[UpdateCKeyByID]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name varchar(100), \r\n    @Marking char(25), \r\n    @AlternativeMarking char(25), \r\n   @Notes Text,\r\n   @CKeyType tinyint,    \r\n    @Deleted bit,\r\n    @Pickmarked bit,    \r\n    @CLIQIdentity_Group int,\r\n    @CLIQIdentity_ID int,\r\n    @Lockings tinyint = 16,\r\n    @ProgrammingInfo_Mode tinyint = 1,\r\n    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_SerialNumber int = 0,\r\n    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n    @IDElectronicProductAssigned int = 0,\r\n    @ProgrammingInfo_Hardware_CompVersion int,\r\n    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',\r\n    @ProgrammingInfo_Wafer_Lot char(6),\r\n    @ProgrammingInfo_Wafer_Number int,\r\n    @ProgrammingInfo_Wafer_CoordinateX int,\r\n    @ProgrammingInfo_Wafer_CoordinateY int,\r\n    @ProgrammingInfo_Options_AA varbinary(8),\r\n    @ProgrammingInfo_Options_C varbinary(8),\r\n    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,\r\n    @ProgrammingInfo_Firmware_BoardFCode tinyint,\r\n    @ProgrammingInfo_Firmware_BoardAACode tinyint,  \r\n    @ProgrammingInfo_Firmware_BoardFlavorCode int,\r\n    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,\r\n    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,\r\n    @ProgrammingInfo_Firmware_BoardStamp int,\r\n    @Active bit\r\nAS     \r\n    SET NOCOUNT ON;\r\n    UPDATE dbo.CKeys SET \r\n        Name = @Name, \r\n        Marking = @Marking,\r\n        AlternativeMarking = @AlternativeMarking,\r\n        Notes = @Notes, \r\n        CKeyType = @CKeyType,         \r\n        Deleted = @Deleted, \r\n        Pickmarked = @Pickmarked,        \r\n        CLIQIdentity_Group = @CLIQIdentity_Group,\r\n        CLIQIdentity_ID = @CLIQIdentity_ID,\r\n        Lockings = @Lockings,\r\n        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,\r\n        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,\r\n        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,\r\n        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,\r\n        IDElectronicProductAssigned = @IDElectronicProductAssigned,\r\n        ProgrammingInfo_Hardware_CompVersion = @ProgrammingInfo_Hardware_CompVersion,\r\n        ProgrammingInfo_Hardware_BoardDateStamp = @ProgrammingInfo_Hardware_BoardDateStamp,\r\n        ProgrammingInfo_Wafer_Sort = @ProgrammingInfo_Wafer_Sort,\r\n        ProgrammingInfo_Wafer_Lot = @ProgrammingInfo_Wafer_Lot,\r\n        ProgrammingInfo_Wafer_Number = @ProgrammingInfo_Wafer_Number,\r\n        ProgrammingInfo_Wafer_CoordinateX = @ProgrammingInfo_Wafer_CoordinateX,\r\n        ProgrammingInfo_Wafer_CoordinateY = @ProgrammingInfo_Wafer_CoordinateY,\r\n        ProgrammingInfo_Options_AA = @ProgrammingInfo_Options_AA,\r\n        ProgrammingInfo_Options_C = @ProgrammingInfo_Options_C,\r\n        ProgrammingInfo_Firmware_DownloadedStatus = @ProgrammingInfo_Firmware_DownloadedStatus,\r\n        ProgrammingInfo_Firmware_BoardFCode = @ProgrammingInfo_Firmware_BoardFCode,\r\n        ProgrammingInfo_Firmware_BoardAACode = @ProgrammingInfo_Firmware_BoardAACode,  \r\n        ProgrammingInfo_Firmware_BoardFlavorCode = @ProgrammingInfo_Firmware_BoardFlavorCode,\r\n        ProgrammingInfo_Firmware_BoardMajorVersion = @ProgrammingInfo_Firmware_BoardMajorVersion,\r\n        ProgrammingInfo_Firmware_BoardMinorVersion = @ProgrammingInfo_Firmware_BoardMinorVersion,\r\n        ProgrammingInfo_Firmware_BoardStamp = @ProgrammingInfo_Firmware_BoardStamp,\r\n        Active = @Active\r\nWHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);"
                ;
                // The entire procedure text goes out as a single command; DatabaseUtils returns a
                // task whose result is the bool passed back below.
                var task = DatabaseUtils.ExecuteNonQuery(connection, procedure);
               

                // Wait keeps the step synchronous; if the ALTER fails, the task faults and Wait
                // throws into the catch.
                task.Wait();
                // The step's success is the bool reported by the command's task.
                return task.Result;
            }
            catch
            {
                // Every exception, including one from the connection check, is reported as false
                // rather than propagated.
                return false;
            }

        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone is shallow, so the clone starts with whatever identifier and release
            // date the original had already cached.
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
                // The default Guid value means not yet computed; the first read builds it from the
                // DNS namespace and the type's full name and stores it.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }


        public override String Description
        {
            get { return "Alter Stored Procedure [cKeys].[UpdateCKeyByID] "; }
        }

        public override int SchemaVersion
        {
            // Schema step number for this procedure change; the CreateCKey change follows as step
            // 586.
            get { return 585; }
        }

        public override DateTime ReleaseDateTime
        {
            get 
            {
                // Filled on first access and returned from the field afterwards.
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
            // The base class stores the applied flag; this explicit member forwards to it.
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            // The applied timestamp is likewise stored by the base class and only passed through
            // here.
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

        #endregion
        #endregion
    }
}
