/*
 * Adds a Pickmarked bit column to the mechanical positions table. ApplyUpdate checks the
 * connection, runs one ALTER TABLE and blocks until it finishes.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins
{
	public class Update00041 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
			get { return "Add to the pickmarked field to the mechanical positions"; }
		}

		public override int SchemaVersion
		{
			get { return 41; }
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

                // The table name comes from DatabaseUtils.GetDBTableName rather than a literal.
                // NOT NULL with DEFAULT 0 puts 0 in every existing row, so the column can be added
                // to a populated table. A second run fails because the column already exists.
                string SQL = "ALTER TABLE " + DatabaseUtils.GetDBTableName("MechanicalPositions") + " ADD Pickmarked bit NOT NULL DEFAULT 0";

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
