/*
 * Adds a non-null tiny-integer RequestType column, defaulting to 0, to the BackupRequests table as
 * schema step 15016. The step computes its ID and release date on first read and caches them in
 * private fields. ApplyUpdate checks the connection, runs the ALTER TABLE synchronously and turns
 * any failure into false.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15100
{
    public class Update15016 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Private Fields

        Guid _Guid = default(Guid);
        DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Intf.IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    // Computed only while the field still holds Guid.Empty. The input is the full
                    // type name, so renaming or moving the class changes what is fed to
                    // GuidUtils.Create.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Add the field RequestType to the BackupRequests Table"; } }

        public override Int32 SchemaVersion { get { return 15016; } }

        public override DateTime ReleaseDateTime 
        { 
            get 
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 27);
                }
                return _ReleaseDateTime; 
            } 
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }                

                // The default lets the NOT NULL column be added to a table that already has rows,
                // because SQL Server fills existing rows with 0. Running the step again fails
                // because the column already exists, and ApplyUpdate then returns false.
                string cmdText = @"ALTER TABLE BackupRequests ADD RequestType TinyInt Not Null Default(0);";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
