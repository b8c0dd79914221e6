/*
 * Appends a fixed three-byte sequence to the Functionality binary of every installation of type
 * ACDocuStaff. ApplyUpdate first reads the matching rows, then writes one UPDATE per row into a
 * single batch and runs it.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    /// <inheritdoc />
    public class Update27053 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		/// <inheritdoc />
		public IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		/// <inheritdoc />
		public override int SchemaVersion
		{
			get
			{
				return 27053;
			}
		}
		/// <inheritdoc />
		public override string Description => "Add installation right to search for customer";

		/// <inheritdoc />
		public override bool ApplyUpdate(object connection)
		{
			var sb = new StringBuilder();

			// Nothing checks whether these bytes are already present, so each run of this update
			// appends them again.
			var installationRightToAdd = new byte[] { 30, 0, 1 };
			var selectRows = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteQuery(connection, $@"SELECT [ID], [Functionality] FROM [dbo].[Installations] WHERE [InstallationType] = {(int)(global::Types.General.InstallationType.ACDocuStaff)}").Result;
			foreach (var dict in selectRows)
			{
				var id = (int)dict["ID"];
				// The bytes go at the end, so a 12-byte value becomes 15 bytes with these three
				// last. Update27040.ToString turns the array into the text that is placed directly
				// into the SQL statement.
				var functionylity = ((byte[])dict["Functionality"]).Concat(installationRightToAdd).ToArray();
				sb.AppendLine(@"UPDATE [dbo].[Installations] SET [Functionality] = " + Update27040.ToString(functionylity) + @" WHERE ID = " + id);
			}

			// All row updates are sent in one batch, and its boolean result is the plugin's
			// result.
			return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sb.ToString()).Result;
		}

		/// <inheritdoc />
		public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27053).ToString());

		/// <inheritdoc />
		public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 5, 22, 0, 0, 0, DateTimeKind.Unspecified);
    }
}
