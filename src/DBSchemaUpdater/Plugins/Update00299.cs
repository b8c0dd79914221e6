/*
 * Creates the stored procedure [electronicProducts].[UpdateElectronicProduct] as version 299. The
 * procedure overwrites every column of one ElectronicProducts row, located by installation and
 * product ID. It depends on three earlier updates: the schema from Update00293, the table from
 * Update00294 and the unique (IDInstallation, ID) index from Update00296. Like the other plugins,
 * the class caches its ID and release date lazily and keeps its Applied state in the base class.
 * ApplyUpdate checks the connection, sends one CREATE statement and blocks until it completes,
 * reporting any failure as false.
 */
using System;
using Interfaces.Entities.AdminTool;

using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
   //------------------------------------------------------------------------------------------------------------------------

   public class Update00299 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      /// <summary>
      /// The ID is derived on first read from the DNS namespace and this class's full type name and
      /// then stored in _Guid. Because the input is the type name, renaming or moving the class
      /// changes the value passed in.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid))
                                         _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                                      return _Guid; } }

      public override string Description { get { return "Create Stored Procedure [electronicProducts].[UpdateElectronicProduct] "; } }

      /// <summary>
      /// Fixed at 299, the number that also appears in the class name.
      /// </summary>
      public override int SchemaVersion { get { return 299; } }
      
      private DateTime _ReleaseDateTime;
      /// <summary>
      /// Set once on first access, using the default value as the "unset" marker.
      /// </summary>
      public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime))
                                                          _ReleaseDateTime = new DateTime(2014,09,26);
                                                       return _ReleaseDateTime;} }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy of all fields. The clone shares the cached ID, the release date and the
         // base-class Applied state as they were at the moment of cloning.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Both explicit members below forward to the base class, so setting them through the
      /// interface changes the same state the base class reports.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

      /// <summary>
      /// Returns true only when the connection is ready and ExecuteNonQuery's task produces true.
      /// Every other outcome is false, whether the connection is not ready, the SQL fails or an
      /// exception is thrown.
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // Checked before the large statement is built, so a connection that is not ready costs
            // nothing.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // Plain concatenation with no string.Format, so braces in this text would be kept as
            // written. No parameter has a default, so every caller must pass all of them, and the
            // types mirror the column types in Update00294. char(50) values are padded with spaces
            // to 50 characters. The SET list also assigns IDInstallation and ID, but the WHERE
            // demands that they already equal the passed values, so they do not change. Thanks to
            // the unique index, at most one row matches, and an unknown pair updates nothing
            // without raising an error. CREATE fails if the procedure already exists.
            string statetement = "CREATE PROCEDURE [electronicProducts].[UpdateElectronicProduct]\r\n" +
                                 "    @IDInstallation int,\r\n" +
                                 "   @ID int,\r\n" +
                                 "   @IDDownloader int,\r\n" +
                                 "    @IDBootloader int,\r\n" +
                                 "    @IDFirmware int,\r\n" +
                                 "    @ASICType tinyint,    \r\n" +
                                 "   @ElectronicProductType tinyint,\r\n" +
                                 "    @Name char(50), \r\n" +
                                 "   @Number int,\r\n" +
                                 "    @Version int,\r\n" +
                                 "   @Notes text,\r\n" +
                                 "    @Deleted bit,\r\n" +
                                 "    @Active bit,    \r\n" +
                                 "    @Assigned bit,\r\n" +
                                 "    @CreationInfo_Mode tinyint,\r\n" +
                                 "    @CreationInfo_Username char(50),\r\n" +
                                 "    @CreationInfo_DateTime smalldatetime,\r\n" +
                                 "   @BoardNumber int,\r\n" +
                                 "   @BoardVersion int,\r\n" +
                                 "   @BoardVersionChecked bit,\r\n" +
                                 "    @CLIQListSizes1 int,\r\n" +
                                 "    @CLIQListSizes2 int,\r\n" +
                                 "    @CLIQListSizes3 int,\r\n" +
                                 "    @CLIQListSizes4 int,\r\n" +
                                 "    @CLIQListSizes5 int,\r\n" +
                                 "    @CLIQListSizes6 int,\r\n" +
                                 "    @Features_HandleLogicalGroups bit,\r\n" +
                                 "    @Features_WriteToFlashAfterBigCapLoading bit,\r\n" +
                                 "    @Features_HandleSysLog bit,\r\n" +
                                 "    @Features_SysLogLevel int,\r\n" +
                                 "    @Features_SysLogExpirationTime int,\r\n" +
                                 "    @Features_SupportCLIQGO bit,\r\n" +
                                 "    @Features_ComponentAssembled int,\r\n" +
                                 "    @Features_RemotePDOptionsType tinyint,\r\n" +
                                 "    @Features_HandleAlternativePDFCodes bit,\r\n" +
                                 "    @Features_Quartz bit,\r\n" +
                                 "    @Features_ScheduleOverMidNight bit,\r\n" +
                                 "    @Features_QtyTimeWindows int,\r\n" +
                                 "    @Features_Wipe bit,\r\n" +
                                 "    @Features_HandleExpirationRights bit,\r\n" +
                                 "    @Features_KeyHardTry smallint,\r\n" +
                                 "    @Features_GoodIndicationDelay int,\r\n" +
                                 "    @Features_BadIndicationDelay int,\r\n" +
                                 "    @Features_MotorDriver smallint,\r\n" +
                                 "    @Features_MotorDriverOptions text,\r\n" +
                                 "    @Features_MotorHardTry smallint,\r\n" +
                                 "    @Features_MotorDirection tinyint,\r\n" +
                                 "    @Features_LoadBigCapTo2_7v bit,\r\n" +
                                 "    @Features_SupportDelayLockOptions bit\r\n" +
                                 "AS\r\n" +
                                 "BEGIN\r\n" +
                                 "   SET NOCOUNT ON;\r\n" +
                                 "   UPDATE dbo.ElectronicProducts SET \r\n"+
                                 "    IDInstallation = @IDInstallation,\r\n" +
                                 "   ID = @ID,\r\n" +
                                 "   IDDownloader = @IDDownloader,\r\n" +
                                 "    IDBootloader = @IDBootloader,\r\n" +
                                 "    IDFirmware = @IDFirmware,\r\n" +
                                 "    ASICType = @ASICType,    \r\n" +
                                 "   ElectronicProductType = @ElectronicProductType,\r\n" +
                                 "    Name = @Name, \r\n" +
                                 "   Number = @Number,\r\n" +
                                 "    Version = @Version,\r\n" +
                                 "   Notes = @Notes,\r\n" +
                                 "    Deleted = @Deleted,\r\n" +
                                 "    Active = @Active,    \r\n" +
                                 "    Assigned = @Assigned,\r\n" +
                                 "    CreationInfo_Mode = @CreationInfo_Mode,\r\n" +
                                 "    CreationInfo_Username = @CreationInfo_Username,\r\n" +
                                 "    CreationInfo_DateTime = @CreationInfo_DateTime,\r\n" +
                                 "   BoardNumber = @BoardNumber,\r\n" +
                                 "   BoardVersion = @BoardVersion,\r\n" +
                                 "   BoardVersionChecked = @BoardVersionChecked,\r\n" +
                                 "    CLIQListSizes1 = @CLIQListSizes1,\r\n" +
                                 "    CLIQListSizes2 = @CLIQListSizes2,\r\n" +
                                 "    CLIQListSizes3 = @CLIQListSizes3,\r\n" +
                                 "    CLIQListSizes4 = @CLIQListSizes4,\r\n" +
                                 "    CLIQListSizes5 = @CLIQListSizes5,\r\n" +
                                 "    CLIQListSizes6 = @CLIQListSizes6,\r\n" +
                                 "    Features_HandleLogicalGroups = @Features_HandleLogicalGroups,\r\n" +
                                 "    Features_WriteToFlashAfterBigCapLoading = @Features_WriteToFlashAfterBigCapLoading,\r\n" +
                                 "    Features_HandleSysLog = @Features_HandleSysLog,\r\n" +
                                 "    Features_SysLogLevel = @Features_SysLogLevel,\r\n" +
                                 "    Features_SysLogExpirationTime = @Features_SysLogExpirationTime,\r\n" +
                                 "    Features_SupportCLIQGO = @Features_SupportCLIQGO,\r\n" +
                                 "    Features_ComponentAssembled = @Features_ComponentAssembled,\r\n" +
                                 "    Features_RemotePDOptionsType = @Features_RemotePDOptionsType,\r\n" +
                                 "    Features_HandleAlternativePDFCodes = @Features_HandleAlternativePDFCodes,\r\n" +
                                 "    Features_Quartz= @Features_Quartz,\r\n" +
                                 "    Features_ScheduleOverMidNight = @Features_ScheduleOverMidNight,\r\n" +
                                 "    Features_QtyTimeWindows = @Features_QtyTimeWindows,\r\n" +
                                 "    Features_Wipe = @Features_Wipe,\r\n" +
                                 "    Features_HandleExpirationRights = @Features_HandleExpirationRights,\r\n" +
                                 "    Features_KeyHardTry = @Features_KeyHardTry,\r\n" +
                                 "    Features_GoodIndicationDelay = @Features_GoodIndicationDelay,\r\n" +
                                 "    Features_BadIndicationDelay = @Features_BadIndicationDelay,\r\n" +
                                 "    Features_MotorDriver = @Features_MotorDriver,\r\n" +
                                 "    Features_MotorDriverOptions = @Features_MotorDriverOptions,\r\n" +
                                 "    Features_MotorHardTry = @Features_MotorHardTry,\r\n" +
                                 "    Features_MotorDirection = @Features_MotorDirection,\r\n" +
                                 "    Features_LoadBigCapTo2_7v = @Features_LoadBigCapTo2_7v,\r\n" +
                                 "    Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions\r\n" +
                                 " WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\n" +
                                 "END;";

            // The helper runs the statement asynchronously and reports success through the task's
            // bool.
            Task<bool> result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, statetement);
            // Wait makes the update synchronous. An exception inside the task is rethrown here and
            // is reported as false by the catch below.
            result.Wait();
            // Result is already available after Wait, so reading it does not block again.
            return result.Result;
         }
         catch { return false; }
      }
   }
}
