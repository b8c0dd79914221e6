/*
 * Moves the schema to version 9 by creating the table that GetDBTableName names for
 * ElectronicProductsBinaryData. The table has an integer ID and a nullable varbinary(max) Data
 * column and no key or index. ApplyUpdate checks the connection, sends the single CREATE TABLE,
 * returns its outcome and maps every exception to false. The ID and release date are cached on
 * first access, as in the sibling plugins.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00009 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Create the Electronic Products Binary Table"; }
        }

        public override Int32 SchemaVersion
        {
            get { return 9; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 8);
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
                // Returns false, sending nothing, if the connection cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // varbinary(max) lets a single row's Data hold a large binary value. Data is
                // nullable, so a row can exist before its binary content is stored.
                String CommandText = String.Format(@"CREATE TABLE {0}
(
   [ID] [int] NOT NULL,
   [Data] [varbinary](max) NULL
) ON [PRIMARY];", DatabaseUtils.GetDBTableName("ElectronicProductsBinaryData"));
                // Result waits for completion. The statement fails, giving false, when the table
                // is already present.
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
