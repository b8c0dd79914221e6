/*
 * Adds three integer public ID columns to the mechanical positions table in a single ALTER TABLE.
 * It runs through the same check, execute and wait steps as the other updates.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00044 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{
		private Guid _Guid;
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
			get { return "Add publicID to mechanical position"; }
		}

		public override int SchemaVersion
		{
			get { return 44; }
		}

		private DateTime  _ReleaseDateTime;
    	public override DateTime ReleaseDateTime
		{
			get 
			{
				if (_ReleaseDateTime == default(DateTime))
				{
					_ReleaseDateTime = new DateTime(2014, 7, 22);
				}
				return _ReleaseDateTime;
			}
		}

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

                // All three columns are added in one statement, so they succeed or fail together.
                // NOT NULL with DEFAULT 0 gives every existing row 0 in each column. Repeating the
                // step fails because the columns already exist.
                string SQL = "ALTER TABLE " + DatabaseUtils.GetDBTableName("MechanicalPositions") + " ADD PublicID1 int NOT NULL DEFAULT 0, PublicID2 int NOT NULL DEFAULT 0, PublicID3 int NOT NULL DEFAULT 0;";

				Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQL);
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
