/*
 * Removes the bootloaders.DeleteBootloader stored procedure, with the same cached identity
 * properties, base-class Applied state and connection check before one blocking command.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._20000_25000 {
	public class Update20003 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
		private Guid _Guid;

		private DateTime _ReleaseDateTime;

		bool IDatabaseUpdatePlugin.Applied {
			get {
				return base.Applied;
			}
			set {
				base.Applied = value;
			}
		}

		DateTime IDatabaseUpdatePlugin.AppliedDateTime {
			get {
				return base.AppliedDateTime;
			}
			set {
				base.AppliedDateTime = value;
			}
		}

		public override Guid ID {
			get {
				// Built once from GuidUtils.DnsNamespace and the full type name, then cached in
				// _Guid.
				if (_Guid == default(Guid)) {
					_Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType( ).ToString( ));
				}

				return _Guid;
			}
		}

		public override string Description {
			get {
				return "Delete Stored Procedure [bootloaders].[DeleteBootloader]";
			}
		}

		public override int SchemaVersion {
			get {
				return 20003;
			}
		}

		public override DateTime ReleaseDateTime {
			get {
				if (_ReleaseDateTime == default(DateTime)) {
					_ReleaseDateTime = new DateTime(2016, 9, 23);
				}

				return _ReleaseDateTime;
			}
		}

		public IDatabaseUpdatePlugin Clone() {
			return (IDatabaseUpdatePlugin)this.MemberwiseClone( );
		}

		public override bool ApplyUpdate(object connection) {

			try {

				if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;
				// Errors if the procedure no longer exists, so a rerun fails.
				string stringCommand = "DROP PROCEDURE bootloaders.DeleteBootloader;";
				Task<bool> taskToReturnQuery = DatabaseUtils.ExecuteNonQuery(connection, stringCommand);
				// A faulted task throws an AggregateException here, which the catch turns into
				// false.
				taskToReturnQuery.Wait( );
				return taskToReturnQuery.Result;
			} catch {
				return false;
			}
		}
	}
}
