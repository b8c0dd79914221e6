/*
 * Rewrites key authorizations for dynamic and then normal types. For each type it first deletes
 * group authorizations that equal the default computed from the cylinder sides. It then inserts
 * that default as a key authorization where a key has none and its group still has one. A final
 * pass removes key authorizations identical to their group's. The SQL templates get the side and
 * authorization constants inlined once per instance; each call fills in the type and its default
 * authorization.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29032 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        public global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29032).ToString());
        public override int SchemaVersion => 29032;
        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 9, 10);
        public override string Description => "Migrate key authorizations to take default from group";

        private const int Normal = 1;
        private const int Dynamic = 2;

        /// <summary>
        /// Single-brace constants are inlined when the instance is built, while {{0}} and {{1}}
        /// survive as {0} (key group type) and {1} (default for non-mechanical, non-keyless sides)
        /// for string.Format. For example, with (Dynamic, CylinderOnlyAuthorization) a group row is
        /// deleted only if its mechanical or keyless sides hold 4 and its other sides hold 3.
        /// </summary>
        private readonly string _deleteDefaultKeyGroupAuthorizations =
$@"
DELETE ga FROM KeyGroupAuthorizations ga
JOIN KeyGroups g ON g.IDInstallation = ga.InstallationId AND g.IDSystem = ga.SystemId AND g.ID = ga.KeyGroupId
JOIN CylinderSides csA ON csA.IDInstallation = ga.InstallationId AND csA.IDSystem = ga.SystemId AND csA.IDCylinder = ga.CylinderId AND csA.Side = {SideA}
JOIN CylinderSides csB ON csB.IDInstallation = ga.InstallationId AND csB.IDSystem = ga.SystemId AND csB.IDCylinder = ga.CylinderId AND csB.Side = {SideB}
WHERE g.KeyGroupType = {{0}}
AND
ga.SideAAccess = CASE
WHEN csA.SideType = {MechanicalSide} OR csA.SideType = {KeyLessSide} THEN {MechanicalAuthorization}
ELSE {{1}} END
AND
ga.SideBAccess = CASE
WHEN csB.SideType = {MechanicalSide} OR csB.SideType = {KeyLessSide} THEN {MechanicalAuthorization}
WHEN csB.SideType = {NoneSide} THEN NULL
ELSE {{1}} END
";

        /// <summary>
        /// These consts are compile-time values, so the instance fields above can inline them even
        /// though they are declared later.
        /// </summary>
        private const int NoneSide = 1;
        private const int KeyLessSide = 2;
        private const int MechanicalSide = 3;

        private const int FullAuthorization = 2;
        private const int CylinderOnlyAuthorization = 3;
        private const int MechanicalAuthorization = 4;

        private const int SideA = 1;
        private const int SideB = 2;

        /// <summary>
        /// Pairs each electronic key of type {0} with every cylinder of its installation and
        /// system, and inserts the computed defaults. This happens only when the key has no
        /// KeyAuthorizations row for that cylinder and its group has one with non-null SideAAccess.
        /// After the delete, such group rows are the ones left.
        /// </summary>
        private readonly string _insertCurrentDefaultKeyAuthorizations =
$@"
INSERT INTO KeyAuthorizations (InstallationId, SystemId, KeyId, CylinderId, SideAAccess, SideBAccess)
SELECT e.IDInstallation InstallationId, e.IDSystem SystemId, e.ID KeyId, c.ID CylinderId,
CASE
WHEN csA.SideType = {MechanicalSide} OR csA.SideType = {KeyLessSide} THEN {MechanicalAuthorization}
ELSE {{1}} END SideA,
CASE
WHEN csB.SideType = {MechanicalSide} OR csB.SideType = {KeyLessSide} THEN {MechanicalAuthorization}
WHEN csB.SideType = {NoneSide} THEN NULL
ELSE {{1}} END SideB
FROM ElectronicKeys e
LEFT JOIN Cylinders c ON e.IDInstallation = c.IDInstallation AND e.IDSystem = c.IDSystem
LEFT JOIN CylinderSides csA ON csA.IDInstallation = c.IDInstallation AND csA.IDSystem = c.IDSystem AND csA.IDCylinder = c.ID AND csA.Side = {SideA}
LEFT JOIN CylinderSides csB ON csB.IDInstallation = c.IDInstallation AND csB.IDSystem = c.IDSystem AND csB.IDCylinder = c.ID AND csB.Side = {SideB}
LEFT JOIN KeyAuthorizations a ON e.IDInstallation = a.InstallationId AND e.IDSystem = a.SystemId AND e.ID = a.KeyId AND a.CylinderId = c.ID
LEFT JOIN KeyGroupAuthorizations ga ON e.IDInstallation = ga.InstallationId AND e.IDSystem = ga.SystemId AND ga.CylinderId = c.ID AND ga.KeyGroupId = e.IDKeyGroup
WHERE e.ElectronicKeyType = {{0}}
AND a.KeyId IS NULL
AND ga.SideAAccess IS NOT NULL
ORDER BY c.ID
";

        /// <summary>
        /// Removes key authorizations equal to their group's for the same cylinder; SideB counts as
        /// equal when both are NULL. Keys without a matching group row survive, because the LEFT
        /// JOIN yields NULL SideAAccess, which never compares equal.
        /// </summary>
        private const string CleanupNewDefaultKeyAuthorizations =
@"
DELETE a FROM KeyAuthorizations a
JOIN ElectronicKeys e ON e.IDInstallation = a.InstallationId AND e.IDSystem = a.SystemId AND e.ID = a.KeyId
LEFT JOIN KeyGroupAuthorizations ga ON e.IDInstallation = ga.InstallationId AND e.IDSystem = ga.SystemId AND ga.KeyGroupId = e.IDKeyGroup AND a.CylinderId = ga.CylinderId
WHERE a.SideAAccess = ga.SideAAccess AND (a.SideBAccess IS NULL AND ga.SideBAccess IS NULL OR a.SideBAccess = ga.SideBAccess)
";
        /// <summary>
        /// Each delete must precede its insert, since the insert joins on group rows left by the
        /// delete. All stops at the first false result, so later steps are skipped.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            // Remove default group authorizations
            // Replace manual authorizations
            // Cleanup

            return new[]
            {
                string.Format(_deleteDefaultKeyGroupAuthorizations, Dynamic, CylinderOnlyAuthorization),
                string.Format(_insertCurrentDefaultKeyAuthorizations, Dynamic, CylinderOnlyAuthorization),
                string.Format(_deleteDefaultKeyGroupAuthorizations, Normal, FullAuthorization),
                string.Format(_insertCurrentDefaultKeyAuthorizations, Normal, FullAuthorization),
                CleanupNewDefaultKeyAuthorizations
            }.All(sql => DatabaseUtils.ExecuteNonQuery(connection, sql).Result);
        }

        bool global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime global::Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
