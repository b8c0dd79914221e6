/*
 * Creates the KeyGroups table. Each row is tied to an installation, a system and a mechanical
 * position, and carries public IDs, flags, CLIQ identity values and two electronic key counters.
 * Versions 63 to 65 add indexes to this table and version 66 adds a schema, so this step must come
 * before them. Metadata properties are cached on first read, and ApplyUpdate runs the CREATE TABLE
 * synchronously and returns its bool result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00062: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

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
            get { return "Creation of the KeyGroups table"; }
        }

        public override int SchemaVersion
        {
            get { return 62; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                { _ReleaseDateTime = new DateTime(2014, 7, 23); }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// The copy is shallow, produced by MemberwiseClone and cast to the interface.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) { return false; }

                // The CREATE TABLE statement declares no primary key. Uniqueness of the
                // installation, system and ID triple comes only from the unique index added at
                // version 64. Because the table name is unqualified, the table is created in the
                // connection user's default schema. TEXTIMAGE_ON puts the storage for the text
                // Notes column on the PRIMARY filegroup. A second run fails because the table
                // already exists, which yields false.
                var query = "CREATE TABLE KeyGroups(\r\n   [IDInstallation] [int] NOT NULL,\r\n   [IDSystem] [int] NOT NULL,\r\n   [IDMechanicalPosition] [int] NOT NULL,\r\n   [ID] [int] NOT NULL,\r\n   [Name] [varchar](100) NULL,   \r\n   [Notes] [text] NULL,\r\n   [KeyGroupType] [tinyint] NOT NULL,   \r\n    [KeyGroupTypeApplied] [Bit] NOT NULL,   \r\n   [Deleted] [bit] NOT NULL,\r\n   [PublicID1] [int] NOT NULL,\r\n   [PublicID2] [int] NOT NULL,\r\n   [PublicID3] [int] NOT NULL,\r\n   [Pickmarked] [bit] NOT NULL,\r\n    [HasElectronicKeys] [bit] NOT NULL,\r\n    [CLIQIdentity_Group] int NOT NULL,\r\n    [CLIQIdentity_ID] int NOT NULL,\r\n    [Counters_NextElectronicKeyPublicID] int NOT NULL,\r\n    [Counters_NextElectronicKeyCLIQIdentityID] int NOT NULL\r\n) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY];";

                var qryTask = DatabaseUtils.ExecuteNonQuery(connection, query);
                qryTask.Wait();
                return qryTask.Result;
            }
            catch
            { return false; }
        }

        /// <summary>
        /// The constructor sets nothing, so the metadata fields stay unset until first read.
        /// </summary>
        public Update00062()
        {
        }

        #region IDatabaseUpdatePlugin Members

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

        /// <summary>
        /// This stores the applied time in the base class rather than in a field of this class.
        /// </summary>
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

        #endregion
    }
}
