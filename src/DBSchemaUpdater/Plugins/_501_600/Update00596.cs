/*
 * Inserts four rows, codes 22 through 25, each with a brand name, into the BrandingCodes table
 * named by DatabaseUtils. It returns true only if the command reports success.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._501_600
{
	#region Update00596

	public class Update00596 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;
		private DateTime _ReleaseDateTime;

		public override Guid ID
		{
			get
			{
				if (_Guid == default(Guid))
				{
					_Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
				}

				return _Guid;
			}
		}

		public override string Description
		{
			get
			{
				return "Add new codes to the branding codes table";
			}
		}

		public override int SchemaVersion
		{
			get
			{
				return 596;
			}
		}

		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
				{
					_ReleaseDateTime = new DateTime(2015, 02, 10);
				}
				return _ReleaseDateTime;
			}
		}

		public new IDatabaseUpdatePlugin Clone()
		{
			return (IDatabaseUpdatePlugin)MemberwiseClone();
		}

		/// <summary>
		/// Returns false without running any SQL if the connection is not ready.
		/// </summary>
		public override bool ApplyUpdate(object connection)
		{
			try
			{
				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
					return false;

				// String.Format puts the table name in place of every {0}, so any literal brace
				// added to the script would have to be doubled. The four INSERTs go in one
				// command, and nothing checks whether the codes already exist.
				string SQL_Script = String.Format(@"INSERT INTO {0} (Code, Brand) VALUES (22, 'AA Singapore')
INSERT INTO {0} (Code, Brand) VALUES (23, 'AA Hong Kong')
INSERT INTO {0} (Code, Brand) VALUES (24, 'AA China')
INSERT INTO {0} (Code, Brand) VALUES (25, 'AA India');", DatabaseUtils.GetDBTableName("BrandingCodes"));

				var task = DatabaseUtils.ExecuteNonQuery(connection, SQL_Script);
				task.Wait();

				return task.Result;
			}
			catch
			{
				return false;
			}
		}
	}
	#endregion
}
