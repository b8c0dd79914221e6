/*
 * Adds a non-null tinyint column DefaultLicenseSettings_Mode to the Configuration table,
 * defaulting to 0 so existing rows receive 0. Like the other updates, it exposes a cached ID built
 * from its type name and a fixed version number. ApplyUpdate runs the single ALTER TABLE
 * synchronously and returns false on any failure.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25026 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// default(Guid) marks the ID as not yet computed.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        
        #region Actualización BD / versión


        
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add DefaultLicenseSettings_Mode column to Configuration";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 25026;
            }
        }


        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 2);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion
        #region IDatabaseBasePlugin Members
  

        
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No statement runs when the connection is not ready; the result is false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The default lets the NOT NULL column be added to a table that already has rows.
                // Running it again fails because the column exists, and the method then returns
                // false.
                string sql = "ALTER TABLE Configuration Add DefaultLicenseSettings_Mode tinyint not null default 0;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks until the command completes; task exceptions are caught below.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Forwards to the base class so both access paths share the applied flag.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied 
        { 
            get { return base.Applied; } 
            set { base.Applied = value; } 
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime 
        { 
            get { return base.AppliedDateTime; } 
            set { base.AppliedDateTime = value; } 
        }
    }
}
