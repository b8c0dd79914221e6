/*
 * Schema update 688 creates the stored procedure customersForInstallation.GetCustomerByID, which
 * returns the table rows whose IDInstallation matches its parameter. ApplyUpdate checks the
 * connection, builds the script, runs it synchronously and reports success as a bool.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._601_700
{
	public class Update00688 : DatabaseUpdatePluginBase, 
		IDatabaseUpdatePlugin
	{
		private Guid _Guid;
		public override Guid ID
		{
			get
			{
				// The ID is built once from the full type name and cached, with the default Guid
				// meaning not yet built.
				if ( _Guid == default(Guid))
				{
					_Guid = GuidUtils.Create ( GuidUtils.DnsNamespace, GetType() . ToString() );
				}

				return _Guid;
			}
		}

		public override string Description => "CREATE PROCEDURE [customersForInstallation].[GetCustomerByID]";

		public override int SchemaVersion => 688;
		private DateTime _ReleaseDateTime;
		public override DateTime ReleaseDateTime
		{
			get
			{
				if (_ReleaseDateTime == default(DateTime))
				{
					_ReleaseDateTime = new DateTime ( 2015 , 04 , 23 );
				}

				return _ReleaseDateTime;
			}
		}

		public IDatabaseUpdatePlugin Clone ()
			=> (IDatabaseUpdatePlugin) MemberwiseClone ();

		public override bool ApplyUpdate ( object connection )
		{
			try
			{
				if ( !DatabaseUtils . IsConnectionReadyForExecuteACommand ( connection ) )
				{
					return false;
				}

				// The real table name is filled into {0}, and @IDInstallation is 0 when the caller
				// omits it.
				var SP = string . Format (
							"CREATE PROCEDURE [customersForInstallation].[GetCustomerByID]    " + "\r\n" +
							"    @IDInstallation int = 0" + "\r\n" +
							"    AS" + "\r\n" +
							"   SET NOCOUNT ON;" + "\r\n" +
							"    SELECT * FROM {0} WHERE IDInstallation = @IDInstallation;",
							DatabaseUtils . GetDBTableName ( "CustomersForInstallation" ) );

				var task = DatabaseUtils . ExecuteNonQuery ( connection , SP );

				// Wait blocks until the command ends, and any exception it raises lands in the
				// catch below, which returns false.
				task . Wait ();
				return task . Result;
			}
			catch
			{
				return false;
			}
		}

		         public Update00688()
		{
		}
}
}
