using System.Data.SqlClient;
using System.Linq;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._15001_15099
{
	public class Update20053 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  // The ID is derived from the type's full name in the DNS namespace. Renaming the
                  // class or its namespace yields a different ID. Guid.Empty marks "not yet
                  // computed", so the value is created on first read and cached.
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "DROP SCHEMA Maintenances"; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  // SchemaVersion matches the number in the class name. It is the value that
                  // identifies this step among the numbered updates.
                  get { return 20053; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  // default(DateTime) marks "not yet set". The fixed release date is assigned on
                  // first read and reused afterwards.
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2016,10,24) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		  // MemberwiseClone is a shallow copy, so the clone carries over the cached ID and release
		  // date along with any base state.
		  return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// DROP SCHEMA fails if the schema is missing or still holds objects.
                    		// In both cases ApplyUpdate returns false.
                    		const string query = @"DROP SCHEMA maintenances";

				// The call blocks on the returned task. If it faults, Wait throws, the empty catch
				// absorbs the exception, and the method returns false. The caller only ever sees
				// true or false, never an exception.
				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				// The DROP SCHEMA in Update20056 only succeeds once the schema holds no objects.
				// The procedures that this batch drops from publishingRequests therefore have to
				// be gone before that update runs.
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			// Reached only when an exception was thrown anywhere in the try block.
			return false;
                }
                
                public Update20053() : base() {}              
                
		/// <summary>
		/// The explicit interface members forward to the base class, so the interface and base
		/// views share one Applied flag and one timestamp.
		/// </summary>
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	

	public class Update20054 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "DROP TABLE Maintenances"; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20054; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2016,10,24) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		    return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// DROP TABLE fails if the table is missing, and ApplyUpdate returns
                    		// false.
                    		const string query = @"DROP TABLE Maintenances";

				// The connection is checked before any SQL is sent. An unusable connection returns
				// false without executing anything.
				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20054() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	
	public class Update20055 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "Delete PublishingRequests storedProcedures"; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20055; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2016,10,24) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		    return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// FOR XML PATH ('') joins one "DROP PROCEDURE [schema].[name] "
                    		// statement per matching routine into a single string. The whole set
                    		// is then run as one dynamic batch. Example: with two procedures A and
                    		// B, @sql becomes "DROP PROCEDURE [publishingRequests].[A] DROP
                    		// PROCEDURE [publishingRequests].[B] ".
                    		const string query = @"
declare @sql varchar(max)

set @sql = (
select
    'DROP PROCEDURE [' + routine_schema + '].[' + routine_name + '] ' 
from 
    information_schema.routines where routine_schema = 'publishingRequests' and routine_type = 'PROCEDURE'
FOR XML PATH ('')
)

exec (@sql)";

				// Routines are matched on routine_schema = 'publishingRequests' and routine_type =
				// 'PROCEDURE', so functions in that schema are not dropped here.
				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20055() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	
	
	public class Update20056 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "DROP SCHEMA publishingRequests"; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20056; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2016,10,24) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		    return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// DROP SCHEMA fails if the schema is missing or still holds objects.
                    		// In both cases ApplyUpdate returns false.
                    		const string query = @"DROP SCHEMA PublishingRequests";

				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20056() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	
	public class Update20064 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "DROP PROCEDURE [configuration].[SetEmailsHasBeenSent]"; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20064; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2016,10,24) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		    return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// DROP PROCEDURE fails when the procedure is absent, so this update
                    		// returns false if it runs again.
                    		const string query = @"DROP PROCEDURE configuration.SetEmailsHasBeenSent;";

				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20064() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	
	public class Update20065 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "DROP PROCEDURE [configuration].[SetMaintenanceMode]"; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20065; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2016,10,24) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		    return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// DROP PROCEDURE fails when the procedure is absent, so this update
                    		// returns false if it runs again.
                    		const string query = @"DROP PROCEDURE configuration.SetMaintenanceMode;";

				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20065() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	
	public class Update20066 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "DROP PROCEDURE [configuration].[SetRequiredClientVersionInformation]"; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20066; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2016,10,24) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		    return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// DROP PROCEDURE fails when the procedure is absent, so this update
                    		// returns false if it runs again.
                    		const string query = @"DROP PROCEDURE configuration.SetRequiredClientVersionInformation;";

				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20066() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	

	public class Update20084 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "CREATE PROCEDURE [remotePDs}.[SelectRemotePDsToUploadToDCSByIDSystem}"; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20084; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2016,11,8) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		  return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// CREATE PROCEDURE fails if the procedure already exists, and
                    		// ApplyUpdate then reports false. Running this update a second time
                    		// does not succeed.
                    		const string query = @"CREATE PROCEDURE [remotePDs].[SelectRemotePDsToUploadToDCSByIDSystem]
   @IDInstallation int = -1,
    @IDSystem int = -1
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) AND
             (CLIQIdentity_Group <> 0) AND (CLIQIdentity_ID <> 0) AND (RemotePDType <> 0) AND (ProgrammingInfo_Mode = 2)
             ORDER BY IDInstallation, IDSystem, ID 
END;";

				// Only remote PDs that are not deleted are returned. Their identity group and ID
				// must both be non-zero, their type non-zero, and their programming mode 2. The -1
				// defaults match rows with -1 in the key columns, so callers pass real IDs.
				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20084() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	
	
	//-----------------  20,097/98 TO 20099 ------------------------------

	public class Update20098 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  // Same derivation as the other updates: the ID depends only on the type's full
                  // name.
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "ALTER PROCEDURE [keyGroups].[SetDeleted] to fix elec keys "; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20098; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2017,1,16) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		  return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// The parent key group row is updated first. The child electronic keys
                    		// are only touched when @SetAsDeleteChildElectronicKeys = 1.
                    		const string query = @"ALTER PROCEDURE [keyGroups].[SetDeleted]
   @IDInstallation int = 0,
    @IDSystem int = 0,
    @IDKeyGroup int = 0,
   @Deleted bit = 0,
   @SetAsDeleteChildElectronicKeys bit = 0
AS
BEGIN
   SET NOCOUNT OFF;   

   UPDATE dbo.KeyGroups SET Deleted = @Deleted WHERE
      (IDInstallation = @IDInstallation) AND
      (IDSystem = @IDSystem) AND
      (ID = @IDKeyGroup)

   IF (@SetAsDeleteChildElectronicKeys = 1)
   BEGIN
      UPDATE dbo.ElectronicKeys SET Deleted = @Deleted WHERE
         (IDInstallation = @IDInstallation) AND
         (IDSystem = @IDSystem) AND
         (IDKeyGroup = @IDKeyGroup) AND
            ((CLIQIdentity_Group > 0) OR
            (CLIQIdentity_ID > 0) OR 
            (ProgrammingInfo_Mode = 2) OR
            ((Lockings & 2) <> 0))

      DELETE FROM dbo.ElectronicKeys WHERE
         (IDInstallation = @IDInstallation) AND
         (IDSystem = @IDSystem) AND
         (IDKeyGroup = @IDKeyGroup) AND
         (CLIQIdentity_Group <= 0) AND
         (CLIQIdentity_ID <= 0) AND
         (ProgrammingInfo_Mode <> 2) AND
         ((Lockings & 2) = 0)

      DECLARE @NewElectronicKeyQty Int;

      Set @NewElectronicKeyQty = (SELECT COUNT(1) FROM dbo.ElectronicKeys WHERE 
         (IDInstallation = @IDInstallation) AND
         (IDSystem = @IDSystem) AND
         (IDKeyGroup = @IDKeyGroup))

      UPDATE dbo.KeyGroups SET TotalOfElectronicKeys = @NewElectronicKeyQty WHERE
         (IDInstallation = @IDInstallation) AND
         (IDSystem = @IDSystem) AND
         (ID = @IDKeyGroup)
   END
   
END;";

				// Inside the child branch, the order is update, then delete, then count. Keys that
				// match the identity or mode or locking test only get their Deleted flag set to
				// @Deleted. The other keys in the group are removed outright, and the stored total
				// is recounted from the rows that remain. The delete runs whatever @Deleted is, so
				// calling it with @Deleted = 0 and the flag = 1 still removes keys.
				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20098() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	
	public class Update20097 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "ALTER Procedure [statistics].[GetSystemStatistics] "; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20097; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2017,1,16) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		  return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// Electronic keys are only counted when both the key and its key group
                    		// are not deleted. A live key in a deleted group is left out of
                    		// @QtyElectronicKeys.
                    		const string query = @"ALTER PROCEDURE [statistics].[GetSystemStatistics] 	
    @IDInstallation int = 0,
    @IDSystem int = 0,    
	@QtyKeyGroups int OUTPUT,
	@QtyElectronicKeys int OUTPUT,
	@QtyCKeys int OUTPUT,
	@QtyCylinders int OUTPUT,
	@QtySingleCylinders int OUTPUT,
	@QtyDoubleCylinders int OUTPUT,
    @QtyRemotePDs int OUTPUT,
    @QtyWallPDs int OUTPUT,
    @QtyMobilePDs int OUTPUT
AS
BEGIN
	SET NOCOUNT OFF;

	SELECT @QtyKeyGroups = (SELECT Count(*) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0))

    SELECT @QtyElectronicKeys = (SELECT Count(*) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0) AND (IDKeyGroup IN (SELECT ID FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0))))
	
	SELECT @QtyCKeys = (SELECT Count(*) FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0))

	DECLARE @TempTableCylinders TABLE (SideTypeA TinyInt, SideTypeB TinyInt)
	SELECT SideTypeA, SideTypeB INTO #TempTableCylinders FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0)
	SELECT @QtyCylinders = (SELECT Count(*) FROM #TempTableCylinders)
	SELECT @QtySingleCylinders = (SELECT Count(*) FROM #TempTableCylinders WHERE (SideTypeA = 4) AND (SideTypeB <> 4))
	SELECT @QtyDoubleCylinders = (SELECT Count(*) FROM #TempTableCylinders WHERE (SideTypeA = 4) AND (SideTypeB = 4))

    DECLARE @TempTableRemotePDs TABLE (RemotePDType TinyInt)
    SELECT RemotePDType INTO #TempTableRemotePDs FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0)
    SELECT @QtyRemotePDs = (SELECT Count(*) FROM #TempTableRemotePDs)
    SELECT @QtyWallPDs = (SELECT Count(*) FROM #TempTableRemotePDs WHERE (RemotePDType = 1))
    SELECT @QtyMobilePDs = (SELECT Count(*) FROM #TempTableRemotePDs WHERE (RemotePDType = 2))

END;";

				// Single cylinders need SideTypeA = 4 and SideTypeB <> 4, and double cylinders
				// need both sides = 4. A cylinder with SideTypeA <> 4 counts only toward
				// @QtyCylinders. Example: sides (4,4), (4,1), (1,4) give 3 cylinders, 1 single and
				// 1 double.
				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20097() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}
	
    public class Update20096 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
	{              
                private System.Guid _Guid;
                private System.DateTime _ReleaseDateTime;
                
                ///<summary> Plugin Update will only be applied once, but a best-practice is to introduce idempotence </summary>
                public override System.Guid ID
                {
                  get { return (_Guid == default(System.Guid)) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString()) : _Guid; }              
                }
                
                public override string Description
                {
                  get { return "ALTER Procedure [configuration].[CreateConfiguration] "; } 
                }
                
                public override System.Int32 SchemaVersion
                {
                  get { return 20096; }
                }              
                
                public override System.DateTime ReleaseDateTime
                {
                  get { return (_ReleaseDateTime == default(System.DateTime)) ? _ReleaseDateTime = new System.DateTime(2016,12,22) : _ReleaseDateTime; }
                }

                public IDatabaseUpdatePlugin Clone()
                {
		  return (IDatabaseUpdatePlugin)MemberwiseClone();
                }
                                
                ///<summary> Please keep this method thread safe to allow concurrency.</summary>
                public override bool ApplyUpdate(object connection)
                {
			try {                    
                    		/* Check the input parameters and return false early if the gate-keeper check fails */
                    		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) 
                          		return false;   
                    
                    		// New configuration rows always start with both bootloader IDs set to
                    		// 0, and only the company code comes from the caller.
                    		const string query = @"ALTER PROCEDURE [configuration].[CreateConfiguration]    
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO Configuration (AACompanyCode, CLIQPreparationWallPDBootloaderID, CLIQPreparationMobilePDBootloaderID) VALUES (@AACompanyCode, 0, 0);
END;";

				var task = DatabaseUtils.ExecuteNonQuery(connection, query);
				task.Wait();		
				return task.Result;
				
			}
			catch {}
			return false;
                }
                
                public Update20096() : base() {}              
                
		bool IDatabaseUpdatePlugin.Applied
		{
		    get { return base.Applied; }
		    set { base.Applied = value; }
                }
                  
		System.DateTime IDatabaseUpdatePlugin.AppliedDateTime
		{
		    get { return base.AppliedDateTime; }
		    set { base.AppliedDateTime = value; }
		}
	}	
	
}
