/*
 * Adds 46 electronic programming columns to the Cylinders table as schema step 248: 23 for side A
 * and a mirrored 23 for side B. ApplyUpdate checks that the connection can run a command, puts the
 * table name from DatabaseUtils.GetDBTableName into one ALTER TABLE statement, waits for the task
 * and returns its bool. Update00249 then sets values for these columns on existing rows.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Windows;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
   public class Update00248 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// Empty until the first read of ID.
      /// </summary>
      private Guid _Guid = new Guid();

      public override System.Guid ID
      {
         get
         {
            if (_Guid == new Guid())
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }
      
      public override string Description
      {
         get { return "Add electronic fields to the Cylinders table" ; }
      }

      public override int SchemaVersion
      {
         get { return 248; }
      }

      private DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if(_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2014, 8, 19);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // MemberwiseClone makes a shallow copy, so the cached ID and release date are carried
         // over if they were already computed.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      #region IDatabaseUpdatePlugin Members

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // If the connection cannot run a command, nothing is sent and the step reports
            // failure.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // {0} becomes the Cylinders table name from GetDBTableName. The seven NOT NULL columns
            // per side get their defaults written into existing rows. The sixteen nullable columns
            // per side stay NULL in existing rows because the statement has no WITH VALUES, so
            // their defaults apply only to later inserts that omit them. Wafer_Lot is char(6) with
            // default 0, which is stored as the text '0' padded with spaces. A second run is
            // rejected by the server because the columns already exist.
            string query = string.Format(@"ALTER TABLE {0} Add 
    [CLIQIdentityA_Group] [int] NOT NULL DEFAULT 0,
   [CLIQIdentityA_ID] [int] NOT NULL DEFAULT 0,   
   [ProgrammingInfoA_Mode] [tinyint] NOT NULL DEFAULT 1,
   [ProgrammingInfoA_DateTime] [datetime2](7) NOT NULL DEFAULT '1900/01/01',
   [ProgrammingInfoA_SerialNumber] [int] NOT NULL DEFAULT 0,
   [ProgrammingInfoA_IDElectronicProductUsed] [int] NOT NULL DEFAULT 0,
   [IDElectronicProductAssignedA] [int] NOT NULL DEFAULT 0,
   [ProgrammingInfoA_Hardware_CompVersion] [int] NULL DEFAULT 0,
   [ProgrammingInfoA_Hardware_BoardDateStamp] [smalldatetime] NULL DEFAULT '1900/01/01',
   [ProgrammingInfoA_Wafer_Sort] [smalldatetime] NULL DEFAULT '1900/01/01',
   [ProgrammingInfoA_Wafer_Lot] [char](6) NULL DEFAULT 0,
   [ProgrammingInfoA_Wafer_Number] [int] NULL DEFAULT 0,
   [ProgrammingInfoA_Wafer_CoordinateX] [int] NULL DEFAULT 0,
   [ProgrammingInfoA_Wafer_CoordinateY] [int] NULL DEFAULT 0,
   [ProgrammingInfoA_Options_AA] [varbinary](8) NULL DEFAULT 0x0000000000000000,
   [ProgrammingInfoA_Options_C] [varbinary](8) NULL DEFAULT 0x0000000000000000,
   [ProgrammingInfoA_Firmware_DownloadedStatus] [tinyint] NULL DEFAULT 1,
   [ProgrammingInfoA_Firmware_BoardFCode] [tinyint] NULL DEFAULT 0,
   [ProgrammingInfoA_Firmware_BoardAACode] [tinyint] NULL DEFAULT 0,
   [ProgrammingInfoA_Firmware_BoardFlavorCode] [int] NULL DEFAULT 0,
   [ProgrammingInfoA_Firmware_BoardMajorVersion] [tinyint] NULL DEFAULT 0,
   [ProgrammingInfoA_Firmware_BoardMinorVersion] [tinyint] NULL DEFAULT 0,
   [ProgrammingInfoA_Firmware_BoardStamp] [int] NULL DEFAULT 0,

    [CLIQIdentityB_Group] [int] NOT NULL DEFAULT 0,
   [CLIQIdentityB_ID] [int] NOT NULL DEFAULT 0,   
   [ProgrammingInfoB_Mode] [tinyint] NOT NULL DEFAULT 1,
   [ProgrammingInfoB_DateTime] [datetime2](7) NOT NULL DEFAULT '1900/01/01',
   [ProgrammingInfoB_SerialNumber] [int] NOT NULL DEFAULT 0,
   [ProgrammingInfoB_IDElectronicProductUsed] [int] NOT NULL DEFAULT 0,
   [IDElectronicProductAssignedB] [int] NOT NULL DEFAULT 0,
   [ProgrammingInfoB_Hardware_CompVersion] [int] NULL DEFAULT 0,
   [ProgrammingInfoB_Hardware_BoardDateStamp] [smalldatetime] NULL DEFAULT '1900/01/01',
   [ProgrammingInfoB_Wafer_Sort] [smalldatetime] NULL DEFAULT '1900/01/01',
   [ProgrammingInfoB_Wafer_Lot] [char](6) NULL DEFAULT 0,
   [ProgrammingInfoB_Wafer_Number] [int] NULL DEFAULT 0,
   [ProgrammingInfoB_Wafer_CoordinateX] [int] NULL DEFAULT 0,
   [ProgrammingInfoB_Wafer_CoordinateY] [int] NULL DEFAULT 0,
   [ProgrammingInfoB_Options_AA] [varbinary](8) NULL DEFAULT 0x0000000000000000,
   [ProgrammingInfoB_Options_C] [varbinary](8) NULL DEFAULT 0x0000000000000000,
   [ProgrammingInfoB_Firmware_DownloadedStatus] [tinyint] NULL DEFAULT 1,
   [ProgrammingInfoB_Firmware_BoardFCode] [tinyint] NULL DEFAULT 0,
   [ProgrammingInfoB_Firmware_BoardAACode] [tinyint] NULL DEFAULT 0,
   [ProgrammingInfoB_Firmware_BoardFlavorCode] [int] NULL DEFAULT 0,
   [ProgrammingInfoB_Firmware_BoardMajorVersion] [tinyint] NULL DEFAULT 0,
   [ProgrammingInfoB_Firmware_BoardMinorVersion] [tinyint] NULL DEFAULT 0,
   [ProgrammingInfoB_Firmware_BoardStamp] [int] NULL DEFAULT 0;
", DatabaseUtils.GetDBTableName("Cylinders"));

            // ExecuteNonQuery returns a task whose Result is the bool passed back. Wait blocks
            // until the command has finished.
            var getTask = DatabaseUtils.ExecuteNonQuery(connection, query);
            getTask.Wait();
            return getTask.Result;
         }
         catch
         {
            // Exceptions from the readiness check, the formatting or the wait all end here, so the
            // caller sees only false and no error detail.
            return false;
         }
      }

    

      #endregion
   }
}
