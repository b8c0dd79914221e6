/*
 * Redefines four stored procedures that hand out ranges of new IDs so that each one reads the
 * current counter into its output parameter and advances the counter by the requested range inside
 * one UPDATE statement. ApplyUpdate runs the four ALTER scripts in array order and succeeds only
 * if every executed script reports true. The Applied and AppliedDateTime interface members read
 * and write the base class values, so the plugin keeps no state of its own beyond the static
 * script array.
 */
using System;
using System.Linq;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update29000 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private static readonly string[] AlterProcedures = new[]
        {
@"ALTER PROCEDURE [systemCounters].[GetNextIDKeyGroup]
    @IDInstallation int = 0,
    @IDSystem int = 0,
    @KeyGroupRange int = 1,
    @NewIDKeyGroup int output
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE SystemCounters SET @NewIDKeyGroup = NextIDKeyGroup, NextIDKeyGroup = NextIDKeyGroup + @KeyGroupRange WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;",
@"ALTER PROCEDURE [systemCounters].[GetNextIDElectronicKey]
    @IDInstallation int = 0,
    @IDSystem int = 0,
    @KeyRange int = 1,
    @NewIDElectronicKey int output
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE SystemCounters SET @NewIDElectronicKey = NextIDElectronicKey, NextIDElectronicKey = NextIDElectronicKey + @KeyRange WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;",
@"ALTER PROCEDURE [systemCounters].[GetNextIDCylinder]
    @IDInstallation int = 0,
    @IDSystem int = 0,
    @CylinderRange int = 1,
    @NewCylinderID int output
AS
BEGIN
    SET NOCOUNT ON;
    UPDATE SystemCounters SET @NewCylinderID = NextIDCylinder, NextIDCylinder = NextIDCylinder + @CylinderRange WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;",
@"ALTER PROCEDURE [systemCounters].[GetNextIDCKey]
    @IDInstallation int,
    @IDSystem int,
    @CkeyRange int = 1,
    @NewCKeyID int output
AS
BEGIN
    UPDATE SystemCounters SET @NewCKeyID = NextIDCKey, NextIDCKey = NextIDCKey + @CkeyRange WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;"
        };

        /// <summary>
        /// MemberwiseClone makes a shallow copy, and the static script array is shared by every
        /// copy anyway.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override int SchemaVersion => 29000;
        public override string Description => "Alter procedures: GetNextIDKeyGroup, GetNextIDElectronicKey, GetNextIDCylinder, GetNextIDCKey to single query to better handle parallel transactions";
        public override bool ApplyUpdate(object connection)
        {
            // Select is lazy and All stops at the first false, so a failing script prevents the
            // scripts after it from running. Each .Result blocks until that script finishes before
            // the next one starts.
            return AlterProcedures.Select(sql => DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sql).Result).All((result) => result);
        }

        /// <summary>
        /// The GUID is built from the type's full name string, so renaming the class or moving it
        /// to another namespace changes the input that produces this ID.
        /// </summary>
        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29000).ToString());
        public override DateTime ReleaseDateTime { get; } = new DateTime(2018, 8, 6);

        /// <summary>
        /// Explicit interface members forward to the base properties, so callers using the
        /// interface and callers using the base class see one shared value.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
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

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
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
    }
}
