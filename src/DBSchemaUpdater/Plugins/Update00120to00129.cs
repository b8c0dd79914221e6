using System;
using Interfaces.Entities.AdminTool;
using TransceiverUtils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;


#pragma warning disable IDE1006

#pragma warning restore IDE1006

namespace DBSchemaUpdater.Plugins
{
    #region Plugins

	/// <summary>
	/// This is one schema step. It creates [remotePDs].[UpdateRemotePDByID], which overwrites every
	/// editable field of one remote PD row.
	/// </summary>
	public class Update00120 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
        public override Guid ID
        {
            get
            {
                // The ID is built lazily from the full type name. Renaming the class or moving it
                // to another namespace changes that input.
                if (_Guid == default(Guid))
                {
                    // GetType() returns the runtime type, so a subclass would get an ID built from
                    // its own name.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description => "Creation of the Stored Procedure [remotePDs].[UpdateRemotePDByID] ";

        /// <summary>
        /// SchemaVersion gives this step its place in the update order. Steps that depend on each
        /// other must keep rising numbers.
        /// </summary>
        public override int SchemaVersion => 120;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is set on first read and then kept. Every step in this group uses the
                // same date.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone copies the cached _Guid and _ReleaseDateTime fields, so a clone does not
        /// recompute them.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        /// <summary>
        /// This returns false without throwing on every failure path: a connection that is not
        /// ready, a false result from the command, or any exception.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, no SQL is sent and the step reports failure.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                    
                // CREATE PROCEDURE must be the first statement in its batch, so nothing may be
                // placed before it in this string. The string is interpolated but has no holes, so
                // any literal brace added to the SQL would have to be doubled.
                string update = $@"CREATE PROCEDURE [remotePDs].[UpdateRemotePDByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
    @Marking char(25),     
   @Notes Text,   
    @Deleted bit,
    @Pickmarked bit,    
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,
    @Lockings tinyint = 16,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime datetime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @ProgrammingInfo_MACAddress char(12),
    @ProgrammingInfo_AlternativeFCodesUsed bit
AS     
    SET NOCOUNT ON;
    UPDATE dbo.RemotePDs SET 
        Name = @Name, 
        Marking = @Marking,        
        Notes = @Notes, 
        Deleted = @Deleted, 
        Pickmarked = @Pickmarked,        
        CLIQIdentity_Group = @CLIQIdentity_Group,
        CLIQIdentity_ID = @CLIQIdentity_ID,
        Lockings = @Lockings,
        ProgrammingInfo_Mode = @ProgrammingInfo_Mode,
        ProgrammingInfo_DateTime = @ProgrammingInfo_DateTime,
        ProgrammingInfo_SerialNumber = @ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed = @ProgrammingInfo_IDElectronicProductUsed,
        IDElectronicProductAssigned = @IDElectronicProductAssigned,
        ProgrammingInfo_MACAddress = @ProgrammingInfo_MACAddress,
        ProgrammingInfo_AlternativeFCodesUsed = @ProgrammingInfo_AlternativeFCodesUsed
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
                // Wait blocks until the command finishes. A fault in the task is thrown here as an
                // AggregateException, which the catch below turns into false.
                task.Wait();

                // The task has already completed at this point, so reading Result does not block.
                return task.Result;

            }
            catch
            {
                // Every exception, including those from the SQL batch, is reported only as false.
                // No error detail is kept.
                return false;
            }
        }
    }
    
    /// <summary>
    /// This is one schema step. It creates the procedure that deletes one remote PD by its
    /// three-part key.
    /// </summary>
    public class Update00121 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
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

        public override string Description => "Creation of the Stored Procedure [remotePDs].[DeleteRemotePDByID] ";

        public override int SchemaVersion => 121;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                    
                // CREATE PROCEDURE fails if a procedure with this name already exists. That
                // failure ends up as a false result from this step.
                string update = $@"CREATE PROCEDURE [remotePDs].[DeleteRemotePDByID]
   @IDInstallation int,
   @IDSystem int,
   @ID int
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @ID)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
                task.Wait();

                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// This is one schema step. It creates the per-system remote PD select.
    /// </summary>
    public class Update00122 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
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

        public override string Description => "Creation of the Stored Procedure [remotePDs].[SelectAllRemotePDsByIDSystem] ";

        public override int SchemaVersion => 122;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                    
                string update = $@"CREATE PROCEDURE [remotePDs].[SelectAllRemotePDsByIDSystem]
   @IDInstallation int = 0,
   @IDSystem int = 0   
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
                task.Wait();

                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// This is one schema step. It creates the bulk delete of key groups per system.
    /// </summary>
    public class Update00123 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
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

        public override string Description => "Creation of the Stored Procedure [keyGroups].[DeleteKeyGroupsBySystem] ";

        public override int SchemaVersion => 123;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                    
                string update = $@"CREATE PROCEDURE [keyGroups].[DeleteKeyGroupsBySystem]
   @IDInstallation int,
   @IDSystem int
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
                task.Wait();

                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// This is one schema step. It creates the bulk delete of electronic keys per system.
    /// </summary>
    public class Update00124 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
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

        public override string Description => "Creation of the Stored Procedure [electronicKeys].[DeleteElectronicKeysBySystem] ";

        public override int SchemaVersion => 124;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                    
                string update = $@"CREATE PROCEDURE [electronicKeys].[DeleteElectronicKeysBySystem]
   @IDInstallation int,
   @IDSystem int
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
                task.Wait();

                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// This is one schema step. It creates the bulk delete of remote PDs per system.
    /// </summary>
    public class Update00125 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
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

        public override string Description => "Creation of the Stored Procedure [remotePDs].[DeleteRemotePDsBySystem] ";

        public override int SchemaVersion => 125;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                    
                string update = $@"CREATE PROCEDURE [remotePDs].[DeleteRemotePDsBySystem]
   @IDInstallation int,
   @IDSystem int
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
                task.Wait();

                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// This is one schema step. It adds the NextIDRemotePD counter column.
    /// </summary>
    public class Update00126 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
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

        public override string Description => "Add the field NextIDRemotePD to the SystemsCounters table";

        /// <summary>
        /// Versions 127 and 128 rely on the column added here, so this number must stay below
        /// theirs.
        /// </summary>
        public override int SchemaVersion => 126;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                    
                // SQL Server fills every existing SystemCounters row with 1 when a NOT NULL column
                // with a default is added. So systems that already exist start handing out remote
                // PD IDs from 1, as GetNextIDRemotePD shows.
                string update = $@"ALTER TABLE {DatabaseUtils.GetDBTableName("SystemCounters")} ADD NextIDRemotePD int Not NULL DEFAULT 1;";
                // ExecuteNonQuery is used even for a statement that returns rows. Only the success
                // result is used.
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
                task.Wait();

                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// This is one schema step. It creates the procedure that hands out remote PD IDs.
    /// </summary>
    public class Update00127 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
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

        /// <summary>
        /// The text names a procedure in the systemCounters schema. The body below updates
        /// SystemCounters without a schema prefix.
        /// </summary>
        public override string Description => "Create the Sorted PRocedure [systemCounters].[GetNextIDRemotePD]";

        public override int SchemaVersion => 127;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                    
                // This procedure uses the NextIDRemotePD column. That column is added by schema
                // version 126, which has a lower number than this step.
                string update = $@"CREATE PROCEDURE [systemCounters].[GetNextIDRemotePD]
   @IDInstallation int,
   @IDSystem int
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE SystemCounters SET NextIDRemotePD = NextIDRemotePD + 1
   OUTPUT inserted.NextIDRemotePD - 1
   WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
                task.Wait();

                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// This is one schema step. It extends CreateDefaultSystemCounters with the remote PD counter.
    /// </summary>
    public class Update00128 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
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

        /// <summary>
        /// This step needs the NextIDRemotePD column that version 126 adds.
        /// </summary>
        public override string Description => "Modify the Sorted PRocedure [systemCounters].[CreateDefaultSystemCounters] to handle NextIDRemotePD";

        public override int SchemaVersion => 128;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                    
                // ALTER PROCEDURE replaces the whole body, so every earlier parameter and column
                // has to be restated here. It fails if the procedure does not already exist.
                // @NextIDRemotePD has no default, so every caller must now pass it.
                string update = $@"ALTER PROCEDURE [systemCounters].[CreateDefaultSystemCounters]
   @IDInstallation int,
   @IDSystem int,
   @NextIDMechanicalPosition int,
   @NextIDMechanicalKey int,
   @NextIDCylinder int,
    @NextIDKeyGroup int,
    @NextIDElectronicKey int,
    @NextIDRemotePD int
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.SystemCounters(IDInstallation, IDSystem, NextIDMechanicalPosition, NextIDMechanicalKey, NextIDCylinder, NextIDKeyGroup, NextIDElectronicKey, NextIDRemotePD)
   VALUES (@IDInstallation, @IDSystem, @NextIDMechanicalPosition, @NextIDMechanicalKey, @NextIDCylinder, @NextIDKeyGroup, @NextIDElectronicKey, @NextIDRemotePD)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
                task.Wait();

                return task.Result;

            }
            catch
            {
                return false;
            }
        }
    }
    
    /// <summary>
    /// This is one schema step. It creates the bulk delete of hand-out items per system.
    /// </summary>
    public class Update00129 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default;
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

        public override string Description => "Add the Stored PRocedure [handOutInItems].[DeleteHandOutInItemsBySystem]";

        public override int SchemaVersion => 129;

        private DateTime _ReleaseDateTime = default;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 28);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                    
                string update = $@"CREATE PROCEDURE [handOutInItems].[DeleteHandOutInItemsBySystem]
   @IDInstallation int,
   @IDSystem int
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM dbo.HandOutInItems WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;";
                var task = DatabaseUtils.ExecuteNonQuery(connection, update);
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
