/*
 * Drops the PublicID1, PublicID2, PublicID3 and Pickmarked columns from the LocalPDs table in one
 * ALTER TABLE statement. The ID and release date are cached on first read. ApplyUpdate returns
 * false if the connection check fails, if ExecuteNonQuery reports failure, or if anything throws.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    public class Update10215 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Drop columns from LocalPDs table (PublicIDs and Pickmarked)";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10215;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 19);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Update methods

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // One statement drops all four columns or none of them. A missing column, or a
                // constraint or index that depends on one, makes SQL Server reject the whole
                // statement. A second run after success fails because the columns no longer exist.
                string CommandText = "ALTER TABLE LocalPDs DROP COLUMN PublicID1, PublicID2, PublicID3, Pickmarked;";
                Task<bool> AuxTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Blocks until the command finishes, so the result below is final.
                AuxTask.Wait();

                return AuxTask.Result;
            }
            catch
            {
                // Any exception, including one raised through Wait, becomes false.
                return false;
            }
        }

        #endregion

    }
}
