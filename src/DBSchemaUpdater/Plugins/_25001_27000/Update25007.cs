/*
 * Adds four int columns to the Configuration table in one ALTER TABLE, each NOT NULL with a
 * default of 0, so existing Configuration rows receive 0 in all four. Identity and release date
 * are lazily cached like the other update steps. ApplyUpdate runs the statement synchronously and
 * returns false on a not-ready connection or any exception.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25007 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members
        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);
        #endregion

        #region Properties
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The runtime type's full name, Update25007's, together with the DnsNamespace
                    // constant, is the input to this step's GUID.
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                // The trailing "..." shortens the text; the command in ApplyUpdate adds four
                // columns, not two.
                return @"ALTER TABLE Configuration Add PreselectedCLIQGo_KeyBLEElectronicProductID, PreselectedCKeyBLEElectronicProductID ... ";
            }
        }

        public override int SchemaVersion
        {
            get { return 25007; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 2, 28);
                }

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        #region IDatabaseUpdatePlugin Members
        /// <summary>
        /// A shallow copy via MemberwiseClone, cached ID and release date included.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // As one statement, the four additions succeed or fail together. If any of the
                // columns already exists, the statement errors, nothing is added, and ApplyUpdate
                // returns false.
                string command = @"ALTER TABLE Configuration Add PreselectedCLIQGo_KeyBLEElectronicProductID int not null default 0, PreselectedCKeyBLEElectronicProductID int not null default 0, PreselectedDynamicKeyBLEElectronicProductID int not null default 0, PreselectedNormalKeyBLEElectronicProductID int not null default 0;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                // Blocks until the command completes. A faulted task throws here and is caught
                // below.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
        #endregion
    }
}
