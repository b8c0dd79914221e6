/*
 * Moves the schema to version 31 by adding a Deleted flag to the Cylinders table, named through
 * GetDBTableName. ApplyUpdate checks the connection, sends one ALTER TABLE, returns its outcome,
 * and every exception becomes false. The ID and release date are lazily computed and cached like
 * in the other plugins.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00031 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Events

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Adding [Deleted] field to the Cylinders table"; }
        }

        public override Int32 SchemaVersion
        {
            get { return 31; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 21);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Constructors

        #endregion

        #region Functions

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection gives false without altering anything.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The column is NOT NULL with DEFAULT 0, so existing rows are filled with 0 in
                // this same statement. That makes one step enough here, whereas version 3 needed
                // add, fill and tighten. Inserts that omit Deleted also get 0.
                String CommandText = "ALTER TABLE " + DatabaseUtils.GetDBTableName("Cylinders") + " ADD Deleted Bit NOT NULL Default 0;";

                // Result waits for the ALTER. It fails, giving false, if Cylinders already has a
                // Deleted column.
                return DatabaseUtils.ExecuteNonQuery(connection, CommandText).Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
