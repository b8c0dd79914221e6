/*
 * Replaces the packed KeyAccesses table with two row-per-cylinder tables, KeyGroupAuthorizations
 * and KeyAuthorizations. ApplyUpdate runs four steps in order: create the tables, migrate the
 * data, add foreign keys, then drop the old procedures and table. It stops at the first step that
 * reports failure. Migration loads key groups, electronic keys and non-deleted cylinders into
 * dictionaries, unpacks every byte of each accesses blob into a side A/side B value for the
 * cylinder at that byte's offset, and stores only values that differ from their default. Group
 * rows are computed before key rows, because a key's default comes from its group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using Types.Entities.Systems;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29025 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        // ReSharper disable once InconsistentNaming
        private const string CreateTablePattern = @"
CREATE TABLE [dbo].[{0}](
    [InstallationId] [int] NOT NULL,
    [SystemId] [int] NOT NULL,
    [{1}] [int] NOT NULL,
    [CylinderId] [int] NOT NULL,
    [SideAAccess] [tinyint] NOT NULL,
    [SideBAccess] [tinyint] NULL,
CONSTRAINT [PK_{0}] PRIMARY KEY CLUSTERED
(
    [{1}] ASC,
    [CylinderId] ASC,
    [InstallationId] ASC,
    [SystemId] ASC
)WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
) ON [PRIMARY]";

        // ReSharper disable once InconsistentNaming
        private const string ConstraintsPattern = @"
        ALTER TABLE [dbo].[{0}]  WITH CHECK ADD  CONSTRAINT [FK_{0}_Cylinders] FOREIGN KEY([InstallationId], [SystemId], [CylinderId])
REFERENCES [dbo].[Cylinders] ([IDInstallation], [IDSystem], [ID])

ALTER TABLE [dbo].[{0}] CHECK CONSTRAINT [FK_{0}_Cylinders]

ALTER TABLE [dbo].[{0}]  WITH CHECK ADD  CONSTRAINT [FK_{0}_{2}] FOREIGN KEY([InstallationId], [SystemId], [{1}])
REFERENCES [dbo].[{2}] ([IDInstallation], [IDSystem], [ID])

ALTER TABLE [dbo].[{0}] CHECK CONSTRAINT [FK_{0}_{2}]

ALTER TABLE [dbo].[{0}]  WITH CHECK ADD  CONSTRAINT [FK_{0}_Systems] FOREIGN KEY([SystemId], [InstallationId])
REFERENCES [dbo].[Systems] ([ID], [IDInstallation])

ALTER TABLE [dbo].[{0}] CHECK CONSTRAINT [FK_{0}_Systems]
";

        // ReSharper disable once InconsistentNaming
        private const string DropProcedurePattern = @"DROP PROCEDURE [keyAccesses].[{0}];";
        private const string DropTable = "DROP TABLE [dbo].[KeyAccesses]";

        private static readonly string[] ProceduresToDrop =
        {
            "AddkeyAccessesCylindersRangeByIDSystem",
            "ChangeKeyAccessesCylinderTypeByID",
            "CreateKeyAccesses",
            "CreateKeyAccessesRange",
            "DeleteKeyAccessesByID",
            "DeleteKeyAccessesBySystem",
            "DeletekeyAccessesCylindersRangeByIDSystem",
            "GetAllKeyAccessesByRange",
            "GetKeyAccessesByID",
            "GetKeyAccessesCLIQGoRange",
            "GetKeyAccessesCWMRangeByKeyType",
            "GetKeyAccessesCWMRangeByKeyTypeAndParentID",
            "SelectAllKeyAccessesByIDSystem",
            "SelectAllKeyAccessesByParentID",
            "SelectDynamicKeyAccessesToUploadToDCSByIDSystemByRange",
            "SelectElectronicKeyAccessesToUploadToDCSByIDGroup",
            "SelectKeyGroupAccessesToUploadToDCSByIDSystemByRange",
            "TransferKeyAccessesToReseller",
            "UpdateAccessesCylindersByParentID",
            "UpdateKeyAccessesByID"
        };

        /// <summary>
        /// These table and id-column pairs are shared by CreateTables, MigrateData and
        /// ApplyConstraints, so the create, insert and constraint statements name the same tables
        /// and columns.
        /// </summary>
        private const string GroupAuthorizationTable = "KeyGroupAuthorizations";
        private const string GroupIdColumn = "KeyGroupId";
        private const string KeyAuthorizationsTable = "KeyAuthorizations";
        private const string KeyIdColumn = "KeyId";

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();

        public override int SchemaVersion => 29025;
        public override string Description => "Create authorization tables and migrate data";

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29025).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 3, 14);

        /// <summary>
        /// The &amp;&amp; operators short-circuit, so a failed step skips every later one, and
        /// steps that already ran are not undone here. Foreign keys are added only after the data
        /// is inserted. KeyAccesses is dropped only after it has been read.
        /// </summary>
        public override bool ApplyUpdate(object connection) =>
            CreateTables(connection) &&
            MigrateData(connection) &&
            ApplyConstraints(connection) && 
            DropOld(connection);

        /// <summary>
        /// Each lookup is loaded once and passed down. The cylinder map is keyed by (offset,
        /// system, installation), so a byte position in an accesses blob can be turned into a
        /// cylinder id.
        /// </summary>
        private static bool MigrateData(object connection)
        {
            var groups = GetGroups(connection);
            var cylindersByOffset = GetCylinders(connection);

            var keys = GetKeys(connection);

            // This must run first: the key defaults are read from the group rows it returns.
            List<Authorization> groupAuthorizations = GetGroupAuthorizations(connection, groups, cylindersByOffset);
            List<Authorization> keyAuthorizations =
                GetKeyAuthorizations(connection, keys, groupAuthorizations, cylindersByOffset, groups);

            // Key rows are not inserted if the group insert fails.
            return InsertAuthorizations(connection, GroupAuthorizationTable, GroupIdColumn, groupAuthorizations) &&
                   InsertAuthorizations(connection, KeyAuthorizationsTable, KeyIdColumn, keyAuthorizations);
        }

        private static List<Authorization> GetKeyAuthorizations(
            object connection,
            IReadOnlyDictionary<Identity, Key> keys,
            IEnumerable<Authorization> groupAuthorizations,
            IReadOnlyDictionary<OffsetIdentity, Identity> cylindersByOffset,
            IReadOnlyDictionary<Identity, Group> groups)
        {
            // KeyType 3 rows are key entries. Rows whose identity is not in ElectronicKeys are
            // dropped before unpacking, so the keys lookup in IsKeyAuthorizationDefault always
            // finds an entry.
            IEnumerable<AccessesEntry> accesses = GetAccesses(connection, 3)
                .Where(x => keys.ContainsKey(x.Identity));

            // Indexes the stored group rows by (group identity, cylinder id). ToDictionary throws
            // ArgumentException if one group yields two rows for the same cylinder, for example
            // from two KeyType 2 rows for that group.
            var nonDefaultGroupAuthorizations = groupAuthorizations.ToDictionary(
                x => (x.Identity, x.IdCylinder));

            return GetNonDefaultAuthorizations(
                accesses,
                cylindersByOffset,
                authorization => IsKeyAuthorizationDefault(keys, nonDefaultGroupAuthorizations, groups, authorization));
        }

        private static List<Authorization> GetGroupAuthorizations(
            object connection,
            IReadOnlyDictionary<Identity, Group> groups,
            IReadOnlyDictionary<OffsetIdentity, Identity> cylindersByOffset)
        {
            // KeyType 2 rows are group entries, limited to groups present in KeyGroups.
            IEnumerable<AccessesEntry> accesses = GetAccesses(connection, 2)
                .Where(x => groups.ContainsKey(x.Identity));

            return GetNonDefaultAuthorizations(
                accesses,
                cylindersByOffset,
                authorization => IsDefaultGroupAuthorization(groups, authorization));
        }

        /// <summary>
        /// A key's parent group shares the key's system and installation, so only GroupId comes
        /// from the key. If that group has a stored row for this cylinder, that row's sides are the
        /// default. Otherwise the group type default applies to both sides. groups[parentIdentity]
        /// throws KeyNotFoundException if the key's group is not in KeyGroups.
        /// </summary>
        private static bool IsKeyAuthorizationDefault(
            IReadOnlyDictionary<Identity, Key> keys,
            IReadOnlyDictionary<(Identity Identity, int IdCylinder), Authorization> nonDefaultGroupAuthorizations,
            IReadOnlyDictionary<Identity, Group> groups,
            Authorization authorization)
        {
            Identity keyIdentity = authorization.Identity;
            var parentIdentity = new Identity(keys[keyIdentity].GroupId, keyIdentity.IdSystem,
                keyIdentity.IdInstallation);

            int defaultA;
            int? defaultB;
            if (nonDefaultGroupAuthorizations.ContainsKey((parentIdentity, authorization.IdCylinder)))
            {
                Authorization parentAuthorization =
                    nonDefaultGroupAuthorizations[(parentIdentity, authorization.IdCylinder)];

                defaultA = parentAuthorization.SideA;
                defaultB = parentAuthorization.SideB;
            }
            else
            {
                // Example: a key in a CUSTOM group with no stored row, and byte 0x03, unpacks to
                // A=3 with no B. That matches the default 3, so no row is written.
                int defaultAccess = GetDefaultByGroupType(groups[parentIdentity].GroupType);

                defaultA = defaultAccess;
                defaultB = defaultAccess;
            }

            return IsDefault(authorization, defaultA, defaultB);
        }

        private static bool IsDefaultGroupAuthorization(
            IReadOnlyDictionary<Identity, Group> groups,
            Authorization authorization)
        {
            int defaultAccess = GetDefaultByGroupType(groups[authorization.Identity].GroupType);
            return IsDefault(authorization, defaultAccess, defaultAccess);
        }

        /// <summary>
        /// A missing side B matches any defaultB, so a single-sided entry is default when side A
        /// alone matches. Example: with defaults A=2 and B=3, the entry A=2, B=null is default, but
        /// A=2, B=2 is not.
        /// </summary>
        private static bool IsDefault(Authorization authorization, int defaultA, int? defaultB)
        {
            return authorization.SideA == defaultA &&
                   (!authorization.SideB.HasValue || authorization.SideB == defaultB);
        }

        /// <summary>
        /// CUSTOM groups default to access value 3, and every other group type defaults to 2.
        /// </summary>
        private static int GetDefaultByGroupType(KeyGroupType keyGroupType) =>
            keyGroupType == KeyGroupType.CUSTOM ? 3 : 2;

        /// <summary>
        /// Each byte of a blob describes one cylinder: the first byte is offset 1, the next offset
        /// 2, and so on, within the entry's system and installation.
        /// </summary>
        private static List<Authorization> GetNonDefaultAuthorizations(
            IEnumerable<AccessesEntry> accesses,
            IReadOnlyDictionary<OffsetIdentity, Identity> cylindersByOffset,
            Func<Authorization, bool> isDefault)
        {
            var authorizations = new List<Authorization>();

            foreach (AccessesEntry accessesEntry in accesses)
            {
                var offset = 1;
                foreach (byte accessesByte in accessesEntry.Accesses)
                {
                    var lowNibble = accessesByte & 0x0F;
                    var highNibble = accessesByte >> 4;

                    // A non-zero high nibble marks a two-sided entry, with A in the high nibble
                    // and B in the low one. Otherwise the low nibble is side A and there is no
                    // side B. Examples: 0x32 gives A=3, B=2; 0x02 gives A=2 with no B; 0x00 gives
                    // A=0 with no B.
                    var hasSideB = highNibble != 0;
    
                    var sideA = hasSideB ? highNibble : lowNibble;
                    int? sideB = hasSideB ? lowNibble : (int?) null;

                    var offsetIdentity = new OffsetIdentity(offset, accessesEntry.Identity.IdSystem, accessesEntry.Identity.IdInstallation);
                    // Throws KeyNotFoundException when no non-deleted cylinder in this system has
                    // this offset, which ends the migration with an exception rather than a false
                    // result.
                    Identity cylinderIdentity = cylindersByOffset[offsetIdentity];

                    // The offset advances for every byte, default or not, so it keeps matching the
                    // byte position.
                    offset++;

                    var authorization = new Authorization
                    {
                        Identity = accessesEntry.Identity,
                        IdCylinder = cylinderIdentity.Id,
                        SideA = sideA,
                        SideB = sideB
                    };

                    // Entries equal to their default produce no row.
                    if (!isDefault(authorization)) authorizations.Add(authorization);
                }
            }

            return authorizations;
        }

        private static bool InsertAuthorizations(
            object connection,
            string destinationTable,
            string elementIdColumn,
            IReadOnlyCollection<Authorization> authorizationEntries)
        {
            // MS server allows max 1000 inserts per statement
            const int batchSize = 1000;
            // Example: 2500 entries run as batches of 1000, 1000 and 500. An empty list executes
            // nothing and returns true. The method returns false at the first failing batch, and
            // it does not undo the batches already executed.
            for (var i = 0; i < authorizationEntries.Count; i += batchSize)
            {
                IEnumerable<Authorization> batch = authorizationEntries.Skip(i).Take(batchSize);
                
                var insertStatement = CreateInsertStatement(destinationTable, elementIdColumn, batch);

                if (!DatabaseUtils.ExecuteNonQuery(connection, insertStatement).Result) return false;
            }

            return true;
        }

        /// <summary>
        /// Keyed by the full (ID, system, installation) identity. A repeated identity would make
        /// ToDictionary throw.
        /// </summary>
        private static Dictionary<Identity, Group> GetGroups(object connection) =>
            GetFromDb(connection, "SELECT [IDInstallation], [IDSystem], [ID], [KeyGroupType] from [KeyGroups]")
                .Select(ReadGroup)
                .ToDictionary(
                    x => x.Identity,
                    x => x);

        private static Dictionary<Identity, Key> GetKeys(object connection) =>
            GetFromDb(connection, "SELECT [IDInstallation], [IDSystem], [ID], [IDKeyGroup] from [ElectronicKeys]")
                .Select(ReadKey)
                .ToDictionary(
                    x => x.Identity,
                    x => x);

        /// <summary>
        /// keyType is formatted straight into the SQL text, and callers pass only the constants 2
        /// and 3. The query runs at once because GetFromDb waits on its task, while the row mapping
        /// runs lazily when the result is enumerated.
        /// </summary>
        private static IEnumerable<AccessesEntry> GetAccesses(object connection, int keyType)
        {
            string select = $"SELECT [IDInstallation], [IDSystem], [IDKey], [Accesses] " +
                            $"from [KeyAccesses] WHERE [KeyType] = {keyType}";

            return GetFromDb(connection, select).Select(ReadAccess);
        }

        /// <summary>
        /// Deleted cylinders are left out, so a byte whose offset belongs only to a deleted
        /// cylinder fails the lookup in GetNonDefaultAuthorizations. Two non-deleted cylinders with
        /// the same offset in one system make ToDictionary throw.
        /// </summary>
        private static Dictionary<OffsetIdentity, Identity> GetCylinders(object connection)
        {
            const string select = "SELECT [IDInstallation], [IDSystem], [ID], [AccessesOffset] " +
                                  "from [Cylinders] WHERE [Deleted] = 0";

            return GetFromDb(connection, select)
                .Select(ReadCylinder)
                .ToDictionary(
                    x => x.GetOffsetIdentity(),
                    x => x.Identity);
        }

        /// <summary>
        /// All stops at the first statement that returns false, so the group table is not created
        /// if the key table fails. Each table gets only its primary key here.
        /// </summary>
        private static bool CreateTables(object connection) =>
            new[]
                {
                    CreateTable(KeyAuthorizationsTable, KeyIdColumn),
                    CreateTable(GroupAuthorizationTable, GroupIdColumn)
                }
                .All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);

        /// <summary>
        /// Each table gets foreign keys to Cylinders, to its element table and to Systems. WITH
        /// CHECK validates the rows already migrated, so a row pointing at a missing parent makes
        /// the statement fail.
        /// </summary>
        private static bool ApplyConstraints(object connection) =>
            new[]
                {
                    CreateConstraint(KeyAuthorizationsTable, KeyIdColumn, "ElectronicKeys"),
                    CreateConstraint(GroupAuthorizationTable, GroupIdColumn, "KeyGroups")
                }
                .All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);

        /// <summary>
        /// Drops every listed [keyAccesses] procedure and then the KeyAccesses table, stopping at
        /// the first failure.
        /// </summary>
        private static bool DropOld(object connection) =>
            ProceduresToDrop.Select(p => string.Format(DropProcedurePattern, p))
            .Concat(new[] {DropTable})
            .All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);

        /// <summary>
        /// In the pattern, {0} is the table and {1} its element id column. SideBAccess is the only
        /// nullable column, matching the optional side B, and the clustered primary key leads with
        /// the element id.
        /// </summary>
        private static string CreateTable(string table, string idColumn)
        {
            return string.Format(CreateTablePattern, table, idColumn);
        }

        /// <summary>
        /// {2} is the element table that {1} references. The Systems key lists SystemId before
        /// InstallationId to line up with Systems ([ID], [IDInstallation]).
        /// </summary>
        private static string CreateConstraint(string table, string idColumn, string referencedTable)
        {
            return string.Format(ConstraintsPattern, table, idColumn, referencedTable);
        }

        /// <summary>
        /// Builds one multi-row INSERT in which a missing side B becomes the literal NULL. Example:
        /// group 7 in system 5 and installation 1, with cylinder 12, A=3 and no B, gives the row
        /// (1, 5, 7, 12, 3, NULL).
        /// </summary>
        private static string CreateInsertStatement(
            string destinationTable,
            string elementIdColumn,
            IEnumerable<Authorization> authorizations)
        {
            string values = string.Join(", ", authorizations.Select(
                x => $" ({x.Identity.IdInstallation}, {x.Identity.IdSystem}, {x.Identity.Id}," +
                     $" {x.IdCylinder}, {x.SideA}, {x.SideB?.ToString() ?? "NULL"})"));

            return $"INSERT INTO {destinationTable} ([InstallationId], [SystemId], {elementIdColumn}, " +
                   $"[CylinderId], [SideAAccess], [SideBAccess]) VALUES {values}";
        }

        /// <summary>
        /// Blocks on the query task. Each row comes back as a column-name-to-value dictionary,
        /// which the Read methods below consume.
        /// </summary>
        private static IEnumerable<Dictionary<string, object>> GetFromDb(
            object connection,
            string select)
        {
            return DatabaseUtils.ExecuteQuery(connection, select).Result;
        }

        /// <summary>
        /// The casts unbox the column values, so each value must come back as exactly the cast type
        /// or an InvalidCastException is thrown.
        /// </summary>
        private static Group ReadGroup(IReadOnlyDictionary<string, object> databaseEntry)
        {
            return new Group
            {
                Identity = new Identity((int) databaseEntry["ID"], (int) databaseEntry["IDSystem"],
                    (int) databaseEntry["IDInstallation"]),
                GroupType = (KeyGroupType) databaseEntry["KeyGroupType"]
            };
        }

        /// <summary>
        /// IDKey holds a group id or a key id depending on KeyType. Accesses is the packed blob
        /// unpacked in GetNonDefaultAuthorizations.
        /// </summary>
        private static AccessesEntry ReadAccess(IReadOnlyDictionary<string, object> databaseEntry)
        {
            return new AccessesEntry
            {
                Identity = new Identity((int) databaseEntry["IDKey"], (int) databaseEntry["IDSystem"],
                    (int) databaseEntry["IDInstallation"]),
                Accesses = (byte[]) databaseEntry["Accesses"]
            };
        }

        /// <summary>
        /// AccessesOffset is the 1-based byte position matched against each blob.
        /// </summary>
        private static Cylinder ReadCylinder(IReadOnlyDictionary<string, object> databaseEntry)
        {
            return new Cylinder
            {
                Identity = new Identity((int) databaseEntry["ID"], (int) databaseEntry["IDSystem"],
                    (int) databaseEntry["IDInstallation"]),
                Offset = (int) databaseEntry["AccessesOffset"]
            };
        }

        /// <summary>
        /// IDKeyGroup is only the group's ID. IsKeyAuthorizationDefault completes the group
        /// identity with the key's own system and installation.
        /// </summary>
        private static Key ReadKey(IReadOnlyDictionary<string, object> databaseEntry)
        {
            return new Key
            {
                Identity = new Identity(
                    (int) databaseEntry["ID"],
                    (int) databaseEntry["IDSystem"],
                    (int) databaseEntry["IDInstallation"]),
                GroupId = (int) databaseEntry["IDKeyGroup"]
            };
        }

        /// <summary>
        /// Works as a dictionary and tuple key by value: a struct without its own Equals compares
        /// and hashes all three fields through ValueType's default implementation.
        /// </summary>
        private readonly struct Identity
        {
            public int Id { get; }
            public int IdSystem { get; }
            public int IdInstallation { get; }

            public Identity(int id, int idSystem, int idInstallation)
            {
                Id = id;
                IdSystem = idSystem;
                IdInstallation = idInstallation;
            }
        }

        /// <summary>
        /// Has the same shape as Identity but holds an accesses offset instead of an ID, so offset
        /// keys and ID keys cannot be mixed up.
        /// </summary>
        private readonly struct OffsetIdentity
        {
            public int Offset { get; }
            public int IdSystem { get; }
            public int IdInstallation { get; }

            public OffsetIdentity(int offset, int idSystem, int idInstallation)
            {
                Offset = offset;
                IdSystem = idSystem;
                IdInstallation = idInstallation;
            }
        }

        private class Group
        {
            public Identity Identity { get; set; }
            public KeyGroupType GroupType { get; set; }
        }

        private class AccessesEntry
        {
            public Identity Identity { get; set; }
            public byte[] Accesses { get; set; }
        }

        /// <summary>
        /// Identity is the owning group or key, and IdCylinder is the cylinder's ID in the same
        /// system and installation. SideB is null for single-sided entries and is written as NULL.
        /// </summary>
        private class Authorization
        {
            public Identity Identity { get; set; }
            public int IdCylinder { get; set; }
            public int SideA { get; set; }
            public int? SideB { get; set; }
        }

        private class Cylinder
        {
            public Identity Identity { get; set; }
            public int Offset { get; set; }

            public OffsetIdentity GetOffsetIdentity() =>
                new OffsetIdentity(Offset, Identity.IdSystem, Identity.IdInstallation);
        }

        private class Key
        {
            public Identity Identity { get; set; }
            public int GroupId { get; set; }
        }
    }
}
