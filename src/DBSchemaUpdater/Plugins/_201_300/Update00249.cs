/*
 * Sets every row of the Cylinders table to fixed starting values for the 46 side A and side B
 * electronic columns added by Update00248, as schema step 249. ApplyUpdate checks the connection,
 * fills the table name into one UPDATE, runs it through DatabaseUtils.ExecuteNonQuery and returns
 * the task's bool, or false on any exception.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Windows;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
   public class Update00249 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();

      public override System.Guid ID
      {
         get
         {
            if (_Guid == new Guid())
            {
               // Computed once per instance from the full type name and kept in _Guid.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }
      
      public override string Description
      {
         get { return "Set some values for the existing cylinder records about electornic information" ; }
      }

      public override int SchemaVersion
      {
         get { return 249; }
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
         // Shallow copy, so the cached ID and release date fields go with it.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      #region IDatabaseUpdatePlugin Members

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // The UPDATE has no WHERE clause, so it touches every existing row, including rows
            // that already hold real values. The Update00248 columns must exist, or the server
            // rejects the unknown column names. The values match that step's defaults: both Mode
            // columns and both Firmware_DownloadedStatus columns get 1, the date columns get the
            // same literal used as their default, and the rest get 0. This also replaces the NULLs
            // that older rows hold in the nullable columns.
            string query = string.Format(@"UPDATE {0} SET 
    [CLIQIdentityA_Group] = 0,
   [CLIQIdentityA_ID] = 0,   
   [ProgrammingInfoA_Mode] = 1,
   [ProgrammingInfoA_DateTime] = '1900/01/01',
   [ProgrammingInfoA_SerialNumber] = 0,
   [ProgrammingInfoA_IDElectronicProductUsed] = 0,
   [IDElectronicProductAssignedA] = 0,
   [ProgrammingInfoA_Hardware_CompVersion] = 0,
   [ProgrammingInfoA_Hardware_BoardDateStamp] = '1900/01/01',
   [ProgrammingInfoA_Wafer_Sort] = '1900/01/01',
   [ProgrammingInfoA_Wafer_Lot] = 0,
   [ProgrammingInfoA_Wafer_Number] = 0,
   [ProgrammingInfoA_Wafer_CoordinateX] = 0,
   [ProgrammingInfoA_Wafer_CoordinateY] = 0,
   [ProgrammingInfoA_Options_AA] = 0x0000000000000000,
   [ProgrammingInfoA_Options_C] = 0x0000000000000000,
   [ProgrammingInfoA_Firmware_DownloadedStatus] = 1,
   [ProgrammingInfoA_Firmware_BoardFCode] = 0,
   [ProgrammingInfoA_Firmware_BoardAACode] = 0,
   [ProgrammingInfoA_Firmware_BoardFlavorCode] = 0,
   [ProgrammingInfoA_Firmware_BoardMajorVersion] = 0,
   [ProgrammingInfoA_Firmware_BoardMinorVersion] = 0,
   [ProgrammingInfoA_Firmware_BoardStamp] = 0,

    [CLIQIdentityB_Group] = 0,
   [CLIQIdentityB_ID] = 0,   
   [ProgrammingInfoB_Mode] = 1,
   [ProgrammingInfoB_DateTime] = '1900/01/01',
   [ProgrammingInfoB_SerialNumber] = 0,
   [ProgrammingInfoB_IDElectronicProductUsed] = 0,
   [IDElectronicProductAssignedB] = 0,
   [ProgrammingInfoB_Hardware_CompVersion] = 0,
   [ProgrammingInfoB_Hardware_BoardDateStamp] = '1900/01/01',
   [ProgrammingInfoB_Wafer_Sort] = '1900/01/01',
   [ProgrammingInfoB_Wafer_Lot] = 0,
   [ProgrammingInfoB_Wafer_Number] = 0,
   [ProgrammingInfoB_Wafer_CoordinateX] = 0,
   [ProgrammingInfoB_Wafer_CoordinateY] = 0,
   [ProgrammingInfoB_Options_AA] = 0x0000000000000000,
   [ProgrammingInfoB_Options_C] = 0x0000000000000000,
   [ProgrammingInfoB_Firmware_DownloadedStatus] = 1,
   [ProgrammingInfoB_Firmware_BoardFCode] = 0,
   [ProgrammingInfoB_Firmware_BoardAACode] = 0,
   [ProgrammingInfoB_Firmware_BoardFlavorCode] = 0,
   [ProgrammingInfoB_Firmware_BoardMajorVersion] = 0,
   [ProgrammingInfoB_Firmware_BoardMinorVersion] = 0,
   [ProgrammingInfoB_Firmware_BoardStamp] = 0;
", DatabaseUtils.GetDBTableName("Cylinders"));

            var getTask = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Blocks until the command completes, so the bool can be returned synchronously.
            getTask.Wait();
            return getTask.Result;
         }
         catch
         {
            // A failed wait or any other exception is reported as false.
            return false;
         }
      }

    

      #endregion
   }
}
