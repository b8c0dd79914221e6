/*
 * Defines schema step 360, whose ApplyUpdate creates electronicProducts.GetElectronicProductByID.
 * The new procedure selects every column of dbo.ElectronicProducts for a given ID. ID and
 * ReleaseDateTime are computed once and cached in the private fields, while Description and
 * SchemaVersion are constants. ApplyUpdate checks the connection, runs the CREATE batch
 * synchronously and reports true or false, catching every exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00360 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        //field
        Guid _Guid;
        //field
        DateTime _ReleaseDateTime;

        //constructor
        public Update00360()
        {
        }

        public override Guid ID
        {
            get
            {
                // The cache is keyed on Guid.Empty, so the name-based value is built only on the
                // first read.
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
                return "Create new stored procedure [electronicProducts].[GetElectronicProductByID]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 360;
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

        /// <summary>
        /// Makes a shallow copy through MemberwiseClone, so the cached ID and release date travel
        /// with it.
        /// </summary>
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

                // CREATE PROCEDURE is rejected when the procedure already exists, so this batch
                // can succeed only once per database. The filter uses ID alone, so every row with
                // that ID is returned whatever its IDInstallation. A call without @ID uses 0.
                const string SQLCommand =
                    "CREATE PROCEDURE electronicProducts.GetElectronicProductByID\r\n" + 
                    "@ID int = 0\r\n" + 
                    "AS\r\n" + 
                    "BEGIN\r\n" + 
                    "   SET NOCOUNT ON;\r\n" + 
                    "   SELECT * FROM dbo.ElectronicProducts WHERE (ID = @ID);\r\n" + 
                    "END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Forwards to the base class, so the applied flag is kept there rather than in this class.
        /// </summary>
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
