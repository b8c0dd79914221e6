/*
 * Creates the ElectronicProducts table, version 294, with its key, product and board columns, six
 * CLIQ list sizes and a long set of Features_ flag and setting columns. The table name comes from
 * a shared helper rather than being written into the SQL. The table holds no keys or defaults of
 * its own; uniqueness of (IDInstallation, ID) is added by Update00296. Update00296 and Update00299
 * refer to the table as dbo.ElectronicProducts directly, so they rely on the helper producing that
 * name.
 */
using System;
using Interfaces.Entities.AdminTool;

using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
   //------------------------------------------------------------------------------------------------------------------------

   public class Update00294 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      /// <summary>
      /// Lazily derived from the DNS namespace and this type's full name, then kept in _Guid.
      /// </summary>
      public override Guid ID { get { if (_Guid == default(Guid))
                                         _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                                      return _Guid; } }

      public override string Description { get { return "Create the Electronic Products table"; } }

      public override int SchemaVersion { get { return 294; } }
      
      private DateTime _ReleaseDateTime;
      /// <summary>
      /// Filled in on first read and reused afterwards.
      /// </summary>
      public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime))
                                                          _ReleaseDateTime = new DateTime(2014,09,26);
                                                       return _ReleaseDateTime;} }

      public IDatabaseUpdatePlugin Clone()
      {
         // Copies all fields shallowly, including the base class's state.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }

      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // A connection that is not ready ends the update with false without touching the
            // schema.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The column list matches the parameter list of the procedure created by Update00299.
            // A column added here must also be added there, or the procedure cannot set it. Almost
            // every column is NOT NULL and has no default, so any INSERT has to supply a value for
            // each one; only Name, Notes, CreationInfo_Username and Features_MotorDriverOptions
            // accept null. TEXTIMAGE_ON [PRIMARY] puts the two text columns, Notes and
            // Features_MotorDriverOptions, on the primary filegroup. CREATE TABLE fails if the
            // table already exists.
            string statetement = string.Format("CREATE TABLE {0} \r\n(\r\n" +
                        "    [IDInstallation] [int] NOT NULL,\r\n" +
                        "   [ID] [int] NOT NULL,\r\n" +
                        "   [IDDownloader] [int] NOT NULL,\r\n" +
                        "    [IDBootloader] [int] NOT NULL,\r\n" +
                        "    [IDFirmware] [int] NOT NULL,\r\n" +
                        "    [ASICType] [tinyint] NOT NULL,    \r\n" +
                        "   [ElectronicProductType] [tinyint] NOT NULL,\r\n" +
                        "    [Name] [char](50) NULL, \r\n" +
                        "   [Number] [int] NOT NULL,\r\n" +
                        "    [Version] [int] NOT NULL,\r\n" +
                        "   [Notes] [text]  NULL,\r\n" +
                        "    [Deleted] [bit] NOT NULL,\r\n" +
                        "    [Active] [bit] NOT NULL,    \r\n" +
                        "    [Assigned] [bit] NOT NULL,\r\n" +
                        "    [CreationInfo_Mode] [tinyint] NOT NULL,\r\n" +
                        "    [CreationInfo_Username] [char](50) NULL,\r\n" +
                        "    [CreationInfo_DateTime] [smalldatetime] NOT NULL,\r\n" +
                        "   [BoardNumber] [int] NOT NULL,\r\n" +
                        "   [BoardVersion] [int] NOT NULL,\r\n" +
                        "   [BoardVersionChecked] [bit] NOT NULL,\r\n" +
                        "    [CLIQListSizes1] [int] NOT NULL,\r\n" +
                        "    [CLIQListSizes2] [int] NOT NULL,\r\n" +
                        "    [CLIQListSizes3] [int] NOT NULL,\r\n" +
                        "    [CLIQListSizes4] [int] NOT NULL,\r\n" +
                        "    [CLIQListSizes5] [int] NOT NULL,\r\n" +
                        "    [CLIQListSizes6] [int] NOT NULL,\r\n" +
                        "    [Features_HandleLogicalGroups] [bit] NOT NULL,\r\n" +
                        "    [Features_WriteToFlashAfterBigCapLoading] [bit] NOT NULL,\r\n" +
                        "    [Features_HandleSysLog] [bit] NOT NULL,\r\n" +
                        "    [Features_SysLogLevel] [int] NOT NULL,\r\n" +
                        "    [Features_SysLogExpirationTime] [int] NOT NULL,\r\n" +
                        "    [Features_SupportCLIQGO] [bit] NOT NULL,\r\n" +
                        "    [Features_ComponentAssembled] [int] NOT NULL,\r\n" +
                        "    [Features_RemotePDOptionsType] [tinyint] NOT NULL,\r\n" +
                        "    [Features_HandleAlternativePDFCodes] [bit] NOT NULL,\r\n" +
                        "    [Features_Quartz] [bit] NOT NULL,\r\n" +
                        "    [Features_ScheduleOverMidNight] [bit] NOT NULL,\r\n" +
                        "    [Features_QtyTimeWindows] [int] NOT NULL,\r\n" +
                        "    [Features_Wipe] [bit] NOT NULL,\r\n" +
                        "    [Features_HandleExpirationRights] [bit] NOT NULL,\r\n" +
                        "    [Features_KeyHardTry] [smallint] NOT NULL,\r\n" +
                        "    [Features_GoodIndicationDelay] [int] NOT NULL,\r\n" +
                        "    [Features_BadIndicationDelay] [int] NOT NULL,\r\n" +
                        "    [Features_MotorDriver] [smallint] NOT NULL,\r\n" +
                        "    [Features_MotorDriverOptions] [text] NULL,\r\n" +
                        "    [Features_MotorHardTry] [smallint] NOT NULL,\r\n" +
                        "    [Features_MotorDirection] [tinyint] NOT NULL,\r\n" +
                        "    [Features_LoadBigCapTo2_7v] [bit] NOT NULL,\r\n" +
                        "    [Features_SupportDelayLockOptions] [bit] NOT NULL\r\n" +
                        ") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY];", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("ElectronicProducts"));

            // Runs the DDL asynchronously; the task yields the helper's success flag.
            Task<bool> result = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, statetement);
            // A faulted task throws here, and the catch reports it as false.
            result.Wait();
            return result.Result;
         }
         catch { return false; }
      }
   }
}
