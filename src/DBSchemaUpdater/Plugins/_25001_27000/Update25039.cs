/*
 * Sets DefaultLicenseSettings_Mode to 2 in the Configuration table as one schema update step,
 * using the same guarded, blocking execution and base-class applied state as the other plugins.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._25001_27000
{
	public class Update25039 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
	{
		/// <summary>
		/// Cached ID, computed on the first read.
		/// </summary>
		private Guid _Guid = new Guid();
		public override Guid ID
		{
			get
			{
				if (_Guid == new Guid())
				{
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
				}
				return _Guid;
			}
		}

		public override string Description => "Update DefaultLicenseSettings_Mode column to Configuration to default 2";

		public override int SchemaVersion => 25039;

		private DateTime _ReleaseDateTime = new DateTime();
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == new DateTime())
				{
					_ReleaseDateTime = new DateTime(2017, 3, 6);
				}
				return _ReleaseDateTime;
			}
		}

		public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
		{
			return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
		}

		public override bool ApplyUpdate(object connection)
		{
			try
			{
				if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
					return false;

				// The UPDATE has no WHERE clause, so it changes every Configuration row. Running
				// it again leaves the same values. It changes stored values only and does not
				// alter the column's default.
				string strSQl = 
					"UPDATE Configuration SET DefaultLicenseSettings_Mode = 2;";
				Task<bool> result = DatabaseUtils.ExecuteNonQuery(connection, strSQl);
				// Blocks until the update completes; failures surface as exceptions caught below.
				result.Wait();
				return result.Result;
			}
			catch
			{
				// Returns false for any exception instead of propagating it.
				return false;
			}
		}

		#region explicit dll access
		/// <summary>
		/// Applied state forwarded to the base class.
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
		#endregion
	}
}
