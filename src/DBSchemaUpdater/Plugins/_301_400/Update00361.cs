/*
 * Defines schema step 361, whose ApplyUpdate creates adminTool.SetPreSelectedElectronicProducts.
 * The new procedure writes four ASIC2 electronic product IDs into the Configuration table. Those
 * columns are added by step 359, so the procedure can only run once that step has been applied. ID
 * and ReleaseDateTime are cached on first read. ApplyUpdate runs the CREATE batch synchronously
 * and returns false on an unready connection or any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00361 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        //field
        Guid _Guid;
        //field
        DateTime _ReleaseDateTime;

        //constructor
        public Update00361()
        {
        }

        public override Guid ID
        {
            get
            {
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
                return "Create new stored procedure [adminTool].[SetPreSelectedElectronicProducts]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 361;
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
            // The copy is shallow, so the cached values come along.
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

                // The UPDATE has no WHERE clause, so every row of Configuration gets the four
                // values. Each parameter defaults to 0, so a call passing only
                // @ASIC2_KeyElectronicProductID = 12 also sets the other three columns to 0. The
                // table is named directly, not through GetDBTableName. If the procedure already
                // exists, the server rejects the CREATE.
                const string SQLCommand =
                    "CREATE PROCEDURE adminTool.SetPreSelectedElectronicProducts\r\n" + 
                    "@ASIC2_AAKeyElectronicProductID int = 0,\r\n" + 
                    "@ASIC2_CKeyElectronicProductID int = 0,\r\n" + 
                    "@ASIC2_KeyElectronicProductID int = 0,\r\n" + 
                    "@ASIC2_CylinderElectronicProductID int = 0\r\n" + 
                    "AS\r\n" + 
                    "BEGIN\r\n" + 
                    "   SET NOCOUNT ON;\r\n" + 
                    "   UPDATE Configuration SET ASIC2_AAKeyElectronicProductID = @ASIC2_AAKeyElectronicProductID, ASIC2_CKeyElectronicProductID = @ASIC2_CKeyElectronicProductID, \r\n" + 
                    "            ASIC2_KeyElectronicProductID = @ASIC2_KeyElectronicProductID, ASIC2_CylinderElectronicProductID = @ASIC2_CylinderElectronicProductID;\r\n" +
                    "END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                // Wait blocks until the command finishes. A fault in the task is rethrown here and
                // caught below.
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
