/*
 * Defines schema step 359, whose ApplyUpdate adds four integer columns for ASIC2 electronic
 * product IDs to the configuration table. The table name comes from DatabaseUtils.GetDBTableName.
 * ID and ReleaseDateTime are cached on first read. ApplyUpdate checks the connection, runs one
 * ALTER TABLE statement synchronously and returns its boolean result, mapping every exception to
 * false. Applied state is forwarded to the base class.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00359 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        //field
        Guid _Guid;
        //field
        DateTime _ReleaseDateTime;

        //constructor
        public Update00359()
        {
        }

        public override Guid ID
        {
            get
            {
                // An empty Guid means the ID is not computed yet. The value is derived from the
                // type's full name under the DNS namespace constant.
                if (this._Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add fields ASIC2_AAKeyElectronicProductID, ASIC2_CKeyElectronicProductID, ASIC2_KeyElectronicProductID, ASIC2_CylinderElectronicProductID to dbo.Configuration table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 359;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 10, 16);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

               // The table name is resolved at run time and put into {0}; the rest is fixed text.
               // Because each column is NOT NULL with DEFAULT 0, rows already in the table receive
               // 0 in all four columns. On a second run the columns already exist, so the server
               // rejects the statement.
               string SQLCommand = string.Format(
                    "ALTER TABLE {0} ADD ASIC2_AAKeyElectronicProductID INT NOT NULL DEFAULT 0," + "\r\n" +
                    "ASIC2_CKeyElectronicProductID INT NOT NULL DEFAULT 0," + "\r\n" +
                    "ASIC2_KeyElectronicProductID INT NOT NULL DEFAULT 0," + "\r\n" +
                    "ASIC2_CylinderElectronicProductID INT NOT NULL DEFAULT 0;",
                    DatabaseUtils.GetDBTableName("Configuration"));

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied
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
        
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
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
    }
}
