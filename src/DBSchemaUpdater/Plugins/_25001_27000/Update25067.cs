/*
 * Defines schema update 25067, which adds the stored procedure [systems].[SearchMarkingInSystems]
 * to the database. The updater identifies the plugin by ID, SchemaVersion and ReleaseDateTime, and
 * ApplyUpdate runs the CREATE PROCEDURE batch on the given connection. ID and ReleaseDateTime are
 * computed on first read and cached in private fields.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25067 : DatabaseUpdatePluginBase , IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is built from the type's full name, so renaming or moving the class
                // changes the input it is derived from.
                if (this._Guid == default(Guid)) this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return this._Guid;
            }
        }

        public override string Description => "CREATE PROCEDURE [systems].[SearchMarkingInSystems]";

        public override int SchemaVersion => 25067;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime)) this._ReleaseDateTime = new DateTime(2017, 4, 10);
                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy that carries over the cached ID and release date.
        /// Because this method uses "new" rather than override, a call made through a base-class
        /// reference does not reach it.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false without sending any
                // SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedure's four SELECTs are each enabled by their own Check flag and tag
                // rows with ElementType 1 to 4. @IDInstallation = -1 searches every installation.
                // @Filter is a LIKE pattern, and its null default matches no rows. SET ROWCOUNT 0
                // means no row limit. UNION drops duplicate result rows.
                var commandText = @"
CREATE PROCEDURE [systems].[SearchMarkingInSystems]
	@IDInstallation int = -1,
	@Filter nvarchar(10) = null,
	@CheckCylinders bit = 0,
	@CheckKeys bit = 0,
	@CheckCKeys bit = 0,
	@CheckRemotePDs bit = 0,
	@Limit int = 0
	AS
BEGIN

	SET NOCOUNT ON;	

	SET ROWCOUNT @Limit;

	SELECT	[Installations].[ID] as InstallationID,
			[Installations].[Name] as InstallationName,
			[Systems].[ID] as SystemID,
			[Systems].[SystemNo] as SystemNo,
			[Cylinders].[Marking] as ElementMarking,
			CAST (1 as tinyint) as ElementType
			FROM (([Installations] INNER JOIN [Systems] ON [Installations].[ID] = [Systems].[IDInstallation]) INNER JOIN [Cylinders] ON [Systems].[ID] = [Cylinders].[IDSystem]) WHERE @CheckCylinders > 0 AND [Cylinders].[Marking] LIKE @Filter AND (@IDInstallation = -1 OR [Installations].[ID] = @IDInstallation)

	UNION

	SELECT	[Installations].[ID] as InstallationID,
			[Installations].[Name] as InstallationName,
			[Systems].[ID] as SystemID,
			[Systems].[SystemNo] as SystemNo,
			[ElectronicKeys].[Marking] as ElementMarking,
			CAST (2 as tinyint) as ElementType
			FROM (([Installations] INNER JOIN [Systems] ON [Installations].[ID] = [Systems].[IDInstallation]) INNER JOIN [ElectronicKeys] ON [Systems].[ID] = [ElectronicKeys].[IDSystem])  WHERE @CheckKeys > 0 AND [ElectronicKeys].[Marking] LIKE @Filter AND (@IDInstallation = -1 OR [Installations].[ID] = @IDInstallation)
	UNION

	SELECT	[Installations].[ID] as InstallationID,
			[Installations].[Name] as InstallationName,
			[Systems].[ID] as SystemID,
			[Systems].[SystemNo] as SystemNo,
			[CKeys].[Marking] as ElementMarking,
			CAST (3 as tinyint) as ElementType
			FROM (([Installations] INNER JOIN [Systems] ON [Installations].[ID] = [Systems].[IDInstallation]) INNER JOIN [CKeys] ON [Systems].[ID] = [CKeys].[IDSystem])  WHERE @CheckCKeys > 0 AND [CKeys].[Marking] LIKE @Filter AND (@IDInstallation = -1 OR [Installations].[ID] = @IDInstallation)
	UNION

	SELECT	[Installations].[ID] as InstallationID,
			[Installations].[Name] as InstallationName,
			[Systems].[ID] as SystemID,
			[Systems].[SystemNo] as SystemNo,
			[RemotePDs].[Marking] as ElementMarking,
			CAST (4 as tinyint) as ElementType
			FROM (([Installations] INNER JOIN [Systems] ON [Installations].[ID] = [Systems].[IDInstallation]) INNER JOIN [RemotePDs] ON [Systems].[ID] = [RemotePDs].[IDSystem])  WHERE @CheckRemotePDs > 0 AND [RemotePDs].[Marking] LIKE @Filter AND (@IDInstallation = -1 OR [Installations].[ID] = @IDInstallation);
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // The call blocks until the asynchronous execution finishes. Any exception,
                // including one raised by the wait, is caught below and reported as false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
