/*
 * Adds sixteen programming columns for hardware, wafer, options and firmware data to the
 * ElectronicKeys table as schema version 136. All of them are added in one ALTER TABLE statement
 * that takes the shared path of readiness check, blocking wait and false on any exception. Version
 * 137 then rewrites the key-creation procedure to fill these columns.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00136 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Properties
        public override Guid ID { get { if (this._Guid == default(Guid)) { this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); } return this._Guid; } }
        public override string Description { get => "Add some programming fields to the electronic keys"; }
        public override int SchemaVersion { get => 136; }
        public override DateTime ReleaseDateTime { get { if (this._ReleaseDateTime == default(DateTime)) { this._ReleaseDateTime = new DateTime(2014, 7, 29); } return this._ReleaseDateTime; } }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // A single ALTER TABLE ADD with a comma-separated list is one statement, so SQL
                // Server adds all sixteen columns or none. None of them has NOT NULL or DEFAULT,
                // so existing keys get NULL in each, and running the statement again fails because
                // the names already exist. smalldatetime has minute precision, tinyint holds 0 to
                // 255 and varbinary(8) holds at most eight bytes, which limits what the insert
                // procedure can store.
                string query = $"ALTER TABLE {DatabaseUtils.GetDBTableName("ElectronicKeys")} ADD \r\n" +
                            $"ProgrammingInfo_Hardware_CompVersion int,\r\n" +
                            $"ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime,\r\n" +
                            $"ProgrammingInfo_Wafer_Sort SmallDateTime,\r\n" +
                            $"ProgrammingInfo_Wafer_Lot char(6),\r\n" +
                            $"ProgrammingInfo_Wafer_Number int,\r\n" +
                            $"ProgrammingInfo_Wafer_CoordinateX int,\r\n" +
                            $"ProgrammingInfo_Wafer_CoordinateY int,\r\n" +
                            $"ProgrammingInfo_Options_AA varbinary(8),\r\n" +
                            $"ProgrammingInfo_Options_C varbinary(8),\r\n" +
                            $"ProgrammingInfo_Firmware_DownloadedStatus tinyint,\r\n" +
                            $"ProgrammingInfo_Firmware_BoardFCode tinyint,\r\n" +
                            $"ProgrammingInfo_Firmware_BoardAACode tinyint,\r\n" +
                            $"ProgrammingInfo_Firmware_BoardFlavorCode int,\r\n" +
                            $"ProgrammingInfo_Firmware_BoardMajorVersion tinyint,\r\n" +
                            $"ProgrammingInfo_Firmware_BoardMinorVersion tinyint,\r\n" +
                            $"ProgrammingInfo_Firmware_BoardStamp int\r\n" +
                            $";";
                // The same connection object that passed the readiness check goes to
                // ExecuteNonQuery; the method takes it as object, so its concrete type is whatever
                // DatabaseUtils handles.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, query); 
                task.Wait();

                return task.Result;
            }
            catch { return false; }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
    }
}
