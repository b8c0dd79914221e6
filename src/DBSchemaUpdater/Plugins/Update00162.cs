/*
 * Creates the dbo.CKeys table, whose rows are identified by installation, system and ID and carry
 * naming, identity and programming data for a CKey. Updates 163 to 165 add its indexes and
 * Update00166 adds the insert procedure, so the table must exist before those run. ApplyUpdate
 * checks the connection, executes the CREATE TABLE synchronously and returns the command's result,
 * or false on any exception.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Creation of the CKeys table
    /// </summary>
    public class Update00162 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// ID is derived once from GuidUtils.DnsNamespace and the full type name, then cached.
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
                return @"Creation of the CKeys table";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 162;
            }
        }

        /// <summary>
        /// Cached after first read; default(DateTime) means not yet set.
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
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // NOT NULL columns such as CKeyType, Deleted, Pickmarked and the ProgrammingInfo
                // mode, date and serial fields have no defaults here, so every insert must supply
                // them; the hardware, wafer, options and firmware fields are nullable and may be
                // left out. TEXTIMAGE_ON [PRIMARY] puts the large-object data of the text column
                // Notes on the same filegroup as the rows. The statement fails if dbo.CKeys
                // already exists.
                const string sqlCommand = @"CREATE TABLE [dbo].[CKeys](
   [IDInstallation] [int] NOT NULL,
   [IDSystem] [int] NOT NULL,
   [IDMechanicalPosition] [int] NOT NULL,
   [IDKeyGroup] [int] NOT NULL,
   [ID] [int] NOT NULL,
   [Name] [varchar](100) NULL,
   [Marking] [varchar](25) NULL,
   [AlternativeMarking] [varchar](25) NULL,
   [Notes] [text] NULL,
   [CKeyType] [tinyint] NOT NULL,
   [Deleted] [bit] NOT NULL,
   [PublicID1] [int] NOT NULL,
   [PublicID2] [int] NOT NULL,
   [PublicID3] [int] NOT NULL,
   [Pickmarked] [bit] NOT NULL,
   [CLIQIdentity_Group] [int] NOT NULL,
   [CLIQIdentity_ID] [int] NOT NULL,
   [Lockings] [tinyint] NOT NULL,
   [ProgrammingInfo_Mode] [tinyint] NOT NULL,
   [ProgrammingInfo_DateTime] [datetime2](7) NOT NULL,
   [ProgrammingInfo_SerialNumber] [int] NOT NULL,
   [ProgrammingInfo_IDElectronicProductUsed] [int] NOT NULL,
   [IDElectronicProductAssigned] [int] NOT NULL,
   [ProgrammingInfo_Hardware_CompVersion] [int] NULL,
   [ProgrammingInfo_Hardware_BoardDateStamp] [smalldatetime] NULL,
   [ProgrammingInfo_Wafer_Sort] [smalldatetime] NULL,
   [ProgrammingInfo_Wafer_Lot] [char](6) NULL,
   [ProgrammingInfo_Wafer_Number] [int] NULL,
   [ProgrammingInfo_Wafer_CoordinateX] [int] NULL,
   [ProgrammingInfo_Wafer_CoordinateY] [int] NULL,
   [ProgrammingInfo_Options_AA] [varbinary](8) NULL,
   [ProgrammingInfo_Options_C] [varbinary](8) NULL,
   [ProgrammingInfo_Firmware_DownloadedStatus] [tinyint] NULL,
   [ProgrammingInfo_Firmware_BoardFCode] [tinyint] NULL,
   [ProgrammingInfo_Firmware_BoardAACode] [tinyint] NULL,
   [ProgrammingInfo_Firmware_BoardFlavorCode] [int] NULL,
   [ProgrammingInfo_Firmware_BoardMajorVersion] [tinyint] NULL,
   [ProgrammingInfo_Firmware_BoardMinorVersion] [tinyint] NULL,
   [ProgrammingInfo_Firmware_BoardStamp] [int] NULL
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY];";

                var task = connection.ExecuteNonQuery(sqlCommand);
                // Blocking here keeps ApplyUpdate synchronous; a faulted task rethrows from Wait
                // and is reported as false.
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
