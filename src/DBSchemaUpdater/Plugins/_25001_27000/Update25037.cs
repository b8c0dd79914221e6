/*
 * Redefines [cKeys].[RestoreCKeyFromBackup] so that a restored CKeys row also carries
 * ForCLIQConnect. The procedure inserts one full row with caller-supplied values, ID included,
 * rather than generating one. ApplyUpdate wraps the script in the same guarded, blocking execution
 * used by the other steps: it refuses when the connection is not ready, waits for the task, and
 * converts exceptions into false. Identity comes from ID (derived from the class name),
 * SchemaVersion and ReleaseDateTime, and applied state lives in the base class.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._25001_27000
{
	public class Update25037 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Lazily filled cache behind ID.
		/// </summary>
		private Guid _Guid = new Guid();
		public override Guid ID
		{
			get
			{
				if (_Guid == new Guid())
				{
					// Computed only once per instance; later reads return the cached value.
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}
				return _Guid;
			}
		}

		public override string Description => "ALTER PROCEDURE [cKeys].[RestoreCKeyFromBackup] to Add field Features_ForCLIQConnectKeys";

		public override int SchemaVersion => 25037;

		private DateTime _ReleaseDateTime = new DateTime();
		/// <summary>
		/// Fixed release date, cached after the first read the same way as ID.
		/// </summary>
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == new DateTime())
				{
					_ReleaseDateTime = new DateTime(2017, 3, 6);
				}
				return _ReleaseDateTime;
			}
		}

		public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
		{
			// MemberwiseClone copies field values, so the clone reports the same ID and date
			// without recomputing them.
			return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				// A connection that is not ready ends the step with false before any command is
				// built.
				if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
					return false;

				// Every parameter has a default, so a caller can omit any of them. @ForCLIQConnect
				// defaults to 0, so a restore call that does not pass it stores the key with
				// ForCLIQConnect = 0. The INSERT column list and the VALUES list must stay in the
				// same order, here starting with IDInstallation, IDSystem, ID. Adding a column
				// means adding a parameter and an entry in both lists at the same position. SET
				// NOCOUNT OFF leaves the affected-row count visible to the caller, which is 1 for
				// a successful insert. Because ID is inserted explicitly, restoring a key whose ID
				// already exists depends on the table's own constraints.
				string strSQl = 
					"ALTER PROCEDURE [cKeys].[RestoreCKeyFromBackup]\r\n" +
					"	@ID int =0,\r\n" +
					"    @IDInstallation int = 0,\r\n" +
					"	@IDSystem int = 0,\r\n" +
					"	@Name nvarchar(100) = '', \r\n" +
					"    @Marking nchar(25) = '', \r\n" +
					"    @AlternativeMarking nvarchar(25) = '',  \r\n" +
					"	@Notes nvarchar(max) = '',\r\n" +
					"	@CKeyType tinyint = 0,    \r\n" +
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
					"    @RecordVersion int = 1,\r\n" +
					"    @ForCLIQConnect bit = 0\r\n" +
					"AS     \r\n" +
					"BEGIN\r\n" +
					"    SET NOCOUNT OFF;\r\n" +
					"\r\n" +
					"    INSERT INTO CKeys (IDInstallation, IDSystem, ID, Name, Marking, AlternativeMarking, Notes, CKeyType, Deleted,  \r\n" +
					"        CLIQIdentity_Group, CLIQIdentity_ID, Lockings, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,\r\n" +
					"        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
					"        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,\r\n" +
					"        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
					"        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Active, RecordVersion,\r\n" +
					"        ForCLIQConnect)\r\n" +
					"	VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CKeyType, @Deleted, \r\n" +
					"        @CLIQIdentity_Group, @CLIQIdentity_ID, @Lockings, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,\r\n" +
					"        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,\r\n" +
					"        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,\r\n" +
					"        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  \r\n" +
					"        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Active, @RecordVersion,\r\n" +
					"        @ForCLIQConnect)\r\n" +
					"\r\n" +
					"END;\r\n";
				Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, strSQl);
				// Waits for the asynchronous execution, making ApplyUpdate synchronous for its
				// caller.
				result.Wait();
				// True or false exactly as DatabaseUtils.ExecuteNonQuery reports it.
				return result.Result;
			}
			catch
			{
				// Swallows every exception so a failed step shows up only as false.
				return false;
			}
		}

		#region explicit dll access
		/// <summary>
		/// Explicit interface member forwarding to the base class; the value is visible only
		/// through the interface type or the base class.
		/// </summary>
		bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
		{
			get
			{
				return base.Applied;
			}
			set
			{
				base.Applied = value;
			}
		}
		/// <summary>
		/// Same forwarding for the time the step was applied.
		/// </summary>
		DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
		{
			get
			{
				return base.AppliedDateTime;
			}
			set
			{
				base.AppliedDateTime = value;
			}
		}
		#endregion
	}
}
