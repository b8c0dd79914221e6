/*
 * Schema update plugin for version 10154 that redefines the stored procedure
 * [aaKeys].[CreateAAKey] so it inserts one AAKeys row from its parameters with SET NOCOUNT OFF.
 * The plugin exposes its identity, description, schema version and release date through overridden
 * properties of DatabaseUpdatePluginBase. The IDatabaseUpdatePlugin applied-state members forward
 * to that base. ApplyUpdate checks that the connection is ready, sends the ALTER PROCEDURE text
 * through ExecuteNonQuery and blocks until the task finishes, mapping every failure to false.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10154 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Attributes

      /// <summary>
      /// Cache for ID; the empty Guid (default) means not yet computed, so the getter fills it on
      /// first read.
      /// </summary>
      Guid _Guid;
      /// <summary>
      /// Cache for ReleaseDateTime; default(DateTime) marks it as not yet set.
      /// </summary>
      DateTime _ReleaseDateTime;

      #endregion // Private Attributes

      #region Public Properties

      /// <summary>
      /// Identity derived through GuidUtils.Create in the DNS namespace from this type's full name,
      /// namespace included, so moving or renaming the class changes the name the value is built
      /// from.
      /// </summary>
      public override Guid ID
      {
         get
         {
            // Lazy computation with no lock; two threads reading at once may both compute and
            // write the field.
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description { get { return "Edit Stored Procedure [aaKeys].[CreateAAKey] to return the number of rows affected"; } }

      /// <summary>
      /// Schema version this plugin brings the database to; it matches the number in the class
      /// name.
      /// </summary>
      public override int SchemaVersion { get { return 10154; } }

      /// <summary>
      /// Fixed release date, built on first read and then cached.
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get 
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2015, 10, 01);

            return _ReleaseDateTime; 
         }
      }

      #endregion // Public Properties

      #region Public Methods

      /// <summary>
      /// Shallow copy via MemberwiseClone: the cached ID and date fields and the base-class fields
      /// are copied as they stand, and any reference-type fields end up shared with the original.
      /// </summary>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Returns true only when the readiness check passes and the ExecuteNonQuery task yields
      /// true; a connection that is not ready, a false result or any exception all give false, so
      /// callers cannot tell these cases apart.
      /// </summary>
      public override bool ApplyUpdate(Object connection)
      {
         try
         {
            // Guard before sending SQL; a connection that is not ready returns false without
            // attempting the ALTER.
            if (!connection.IsConnectionReadyForExecuteACommand())
               return false;

            // ALTER PROCEDURE replaces the definition of an existing procedure, so it fails if
            // [aaKeys].[CreateAAKey] is absent. The full parameter list is restated with its
            // defaults, such as @ProgrammingInfo_Mode = 1 and the '1900-01-01' dates, because
            // ALTER rewrites the whole definition. SET NOCOUNT OFF lets the server report the
            // affected row count for the single-row INSERT.
            string ToSQL = "ALTER PROCEDURE [aaKeys].[CreateAAKey]\r\n"
            + "   @ID int,\r\n"
            + "    @AACompanyCode tinyint,  \r\n"
            + "   @Name varchar(100), \r\n"
            + "    @Marking char(25), \r\n"
            + "    @AlternativeMarking char(25), \r\n"
            + "   @Notes Text,\r\n"
            + "   @AAKeyType tinyint,    \r\n"
            + "    @Deleted bit,\r\n"
            + "    @Pickmarked bit,    \r\n"
            + "    @CLIQIdentity_Group int,\r\n"
            + "    @CLIQIdentity_ID int,    \r\n"
            + "    @PublicID1 int,\r\n"
            + "    @PublicID2 int,\r\n"
            + "    @PublicID3 int,\r\n"
            + "    @ProgrammingInfo_Mode tinyint = 1,\r\n"
            + "    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',\r\n"
            + "    @ProgrammingInfo_SerialNumber int = 0,\r\n"
            + "    @ProgrammingInfo_IDElectronicProductUsed int = 0,\r\n"
            + "    @IDElectronicProductAssigned int = 0,\r\n"
            + "    @IDInstallation int = 0,\r\n"
            + "    @PINTries int = 0,\r\n"
            + "    @PUKTries int = 0,\r\n"
            + "    @ProgrammingInfo_Hardware_CompVersion int,\r\n"
            + "    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',\r\n"
            + "    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',\r\n"
            + "    @ProgrammingInfo_Wafer_Lot char(6),\r\n"
            + "    @ProgrammingInfo_Wafer_Number int,\r\n"
            + "    @ProgrammingInfo_Wafer_CoordinateX int,\r\n"
            + "    @ProgrammingInfo_Wafer_CoordinateY int,\r\n"
            + "    @ProgrammingInfo_Options_AA varbinary(8),\r\n"
            + "    @ProgrammingInfo_Options_C varbinary(8),\r\n"
            + "    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,\r\n"
            + "    @ProgrammingInfo_Firmware_BoardFCode tinyint,\r\n"
            + "    @ProgrammingInfo_Firmware_BoardAACode tinyint,  \r\n"
            + "    @ProgrammingInfo_Firmware_BoardFlavorCode int,\r\n"
            + "    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,\r\n"
            + "    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,\r\n"
            + "    @ProgrammingInfo_Firmware_BoardStamp int,\r\n"
            + "    @Lockings tinyint,\r\n"
            + "    @Active bit = 1\r\n"
            + "AS     \r\n"
            + "BEGIN\r\n"
            + "    SET NOCOUNT OFF;\r\n"
            + "    INSERT INTO AAKeys (ID, AACompanyCode, Name, Marking, AlternativeMarking, Notes, AAKeyType, Deleted, Pickmarked, \r\n"
            + "      CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,\r\n"
            + "      ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, IDInstallation, PINTries, PUKTries, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,\r\n"
            + "      ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,\r\n"
            + "      ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  \r\n"
            + "      ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp, Lockings, Active)\r\n"
            + "   VALUES (@ID, @AACompanyCode, @Name, @Marking, @AlternativeMarking, @Notes, @AAKeyType, @Deleted, @Pickmarked, \r\n"
            + "      @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,\r\n"
            + "      @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @IDInstallation, @PINTries, @PUKTries, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,\r\n"
            + "      @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,\r\n"
            + "      @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  \r\n"
            + "      @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp, @Lockings, @Active)\r\n"
            + "END;";

            // Wait blocks the calling thread until the command completes; an exception inside the
            // task surfaces here as an AggregateException and is caught below.
            Task<bool> ExecuteTask = connection.ExecuteNonQuery(ToSQL);
            ExecuteTask.Wait();
            return ExecuteTask.Result;
         }
         catch
         {
            // Any exception, whether from the readiness check or from the task, is reported as
            // false with no detail kept.
            return false;
         }
      }
      #endregion // Public Methods

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Explicit interface implementations forward to the base class's Applied and
      /// AppliedDateTime, so reads and writes through IDatabaseUpdatePlugin and through the base
      /// share the same state.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
      #endregion
   }
}
