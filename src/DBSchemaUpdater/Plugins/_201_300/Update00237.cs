/*
 * Adds three export-information columns to the Systems table, whose actual name comes from
 * DatabaseUtils.GetDBTableName. The metadata properties identify the step, and ApplyUpdate formats
 * the table name into one ALTER TABLE statement and runs it synchronously.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00237 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // The ID is generated from the type's full name the first time it is read while
                // the field is still Guid.Empty.
                if (_Guid == default(Guid))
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
                return "Alter System Table to Add ExportingInformation";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 237;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 08, 12);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// The copy is shallow, so the cached values carry over.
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

                // The {0} placeholder is replaced with the resolved table name. The new columns
                // allow NULL and have no WITH VALUES clause, so in SQL Server existing rows get
                // NULL and the defaults apply only to later inserts that leave these columns out.
                // Running this again fails because the columns already exist.
                string strCommand = String.Format(@"ALTER TABLE {0} ADD ExportingInfo_CMX_Username char(50) DEFAULT '', 
                                ExportingInfo_CMX_DateTime smalldatetime DEFAULT '1900/01/01', ExportingInfo_CMX_Version int DEFAULT 0;",
                                                  DatabaseUtils.GetDBTableName("Systems"));

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks until the ALTER finishes, and Result holds the Boolean outcome from
                // DatabaseUtils.
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
