/*
 * Four schema update steps, numbered 10601 to 10604 by their SchemaVersion values, each create or
 * alter one stored procedure for session, user or system records. Every class pairs fixed metadata
 * (a lazily cached ID, a description, a release date and a version) with ApplyUpdate. ApplyUpdate
 * checks the connection through DatabaseUtils, runs one T-SQL batch, blocks on the returned task
 * and turns any exception into false. Applied and AppliedDateTime only forward to the base class,
 * so that state lives in DatabaseUpdatePluginBase. The classes appear here from highest to lowest
 * version; each one's number comes from SchemaVersion, not from its position.
 */
namespace DBSchemaUpdater.Plugins._10601_10700
{
    using System;
    using System.Threading.Tasks;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    using Utils.Misc;

    /// <summary>
    /// Rewrites [Sessions].[CreateSession] so that its INSERT also fills
    /// WorkingSystemIDInstallation and WorkingSystemIDSystem, always with 0. Those two columns can
    /// then be changed through [sessions].[SetSessionWorkingSystem], which Update10603 creates.
    /// </summary>
    public class Update10604 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private fields

        /// <summary>
        /// Cache for ID. default(Guid) means not computed yet, so the getter fills this field on
        /// its first read.
        /// </summary>
        private Guid _Guid;

        #endregion

        #region Private fields

        /// <summary>
        /// Cache for ReleaseDateTime. default(DateTime) means not set yet, and the property assigns
        /// it on its first read.
        /// </summary>
        private DateTime _ReleaseDateTime;

        #endregion

        #region Public Properties

        #region IDBVersionUpdatePlugin Members

        /// <summary>
        /// Built with GuidUtils.Create over the DNS namespace and this type's full name, so it
        /// depends only on the class name; renaming the class or moving it to another namespace
        /// changes the ID. After the first read the value comes from _Guid.
        /// </summary>
        public override Guid ID => this._Guid != default(Guid) ? this._Guid : (this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()));

        public override string Description
        {
            get
            {
                return "Change the stored procedure [sessions].[CreateSession] to add the WorkingSystem information";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2015, 2, 15));

        /// <summary>
        /// Version number of this step; the four classes in this file use 10601 through 10604.
        /// </summary>
        public override int SchemaVersion => 10604;

        #endregion

        #endregion

        #region Explicit Interface Properties

        /// <summary>
        /// Explicit implementation that only forwards to the base property, so reading the flag
        /// through the interface or through the base class gives the same value.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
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

        /// <summary>
        /// Forwards to the base property in the same way as Applied; no separate copy is kept in
        /// this class.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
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

        #region Public Methods and Operators

        /// <summary>
        /// MemberwiseClone makes a shallow copy of every field, including inherited state such as
        /// Applied and the cached ID and date, exactly as they stand at the moment of the call.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        #region IDatabaseUpdatePlugin Members                     

        /// <summary>
        /// Change the stored procedure [sessions].[CreateSession] to add the WorkingSystem information
        /// </summary>                    
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready to run a command, the method returns false
                // without sending anything, so the caller sees the same result as a failed script.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Update sps 
                string strSql =
@"ALTER PROCEDURE [Sessions].[CreateSession]
@AccessToken char(88),
@RefreshToken char(88),
@Username nchar(50),
@SessionType TinyInt,
@AccessTokenExpiration datetime2,
@RefreshTokenExpiration datetime2,
@ClientIPAddress char(39),
@SessionStart datetime2,
@UserType Tinyint,
@AACompanyCode TinyInt,
@IDInstallation Int,
@IDUser int,
@UserRights varBinary(8000) = null,
@InstallationRights varBinary(2000) = null
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.Sessions (AccessToken, RefreshToken, Username, SessionType, AccessTokenExpiration, RefreshTokenExpiration, ClientIPAddress, SessionStart, UserType, 
        AACompanyCode, IDInstallation, IDUser, WorkingSystemIDInstallation, WorkingSystemIDSystem, UserRights, InstallationRights) 
    VALUES (@AccessToken, @RefreshToken, @Username, @SessionType, @AccessTokenExpiration, @RefreshTokenExpiration, @ClientIPAddress, @SessionStart, @UserType, 
        @AACompanyCode, @IDInstallation, @IDUser, 0, 0, @UserRights, @InstallationRights);
END;";

                // Wait blocks the caller until the batch finishes. If the task faults, Wait throws
                // an AggregateException, which the catch below turns into false, so no exception
                // leaves ApplyUpdate.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strSql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, including one from the connection check, becomes false, and its
                // detail is not kept.
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Creates [sessions].[SetSessionWorkingSystem]. It sets both WorkingSystem columns on every
    /// dbo.Sessions row whose IDInstallation and IDUser match, so one call can change several
    /// sessions of the same user. Every parameter defaults to 0, so a call that leaves out the user
    /// keys only touches rows whose keys are 0.
    /// </summary>
    public class Update10603 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private fields

        private Guid _Guid;

        #endregion

        #region Private fields

        private DateTime _ReleaseDateTime;

        #endregion

        #region Public Properties

        #region IDBVersionUpdatePlugin Members

        public override Guid ID => this._Guid != default(Guid) ? this._Guid : (this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()));

        public override string Description
        {
            get
            {
                return "Create the stored procedure [sessions].[SetSessionWorkingSystem]";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2015, 2, 15));

        public override int SchemaVersion => 10603;

        #endregion

        #endregion

        #region Explicit Interface Properties

        bool IDatabaseUpdatePlugin.Applied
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

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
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

        #region Public Methods and Operators

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// Create the stored procedure [sessions].[SetSessionWorkingSystem]
        /// </summary>                    
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Update sps 
                string strSql =
@"CREATE PROCEDURE [sessions].[SetSessionWorkingSystem] 
    @IDUserInstallation int = 0,
    @IDUser int = 0,
   @IDSystemInstallation int = 0,
   @IDSystem int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Sessions SET 
      WorkingSystemIDInstallation = @IDSystemInstallation,
        WorkingSystemIDSystem = @IDSystem
          WHERE (IDInstallation = @IDUserInstallation) AND (IDUser = @IDUser)
END;";

                // SQL Server rejects CREATE PROCEDURE when a procedure with that name already
                // exists, so this step does not succeed a second time against the same database.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strSql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Creates [users].[SetUserWorkingSystem]. Unlike the sessions procedure, it finds dbo.Users
    /// rows through the ID column together with IDInstallation, not through an IDUser column.
    /// </summary>
    public class Update10602 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private fields

        private Guid _Guid;

        #endregion

        #region Private fields

        private DateTime _ReleaseDateTime;

        #endregion

        #region Public Properties

        #region IDBVersionUpdatePlugin Members

        public override Guid ID => this._Guid != default(Guid) ? this._Guid : (this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()));
        
        public override string Description
        {
            get
            {
                return "Create the stored procedure [users].[SetUserWorkingSystem]";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2015, 2, 15));

        public override int SchemaVersion => 10602;

        #endregion

        #endregion

        #region Explicit Interface Properties

        bool IDatabaseUpdatePlugin.Applied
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

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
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

        #region Public Methods and Operators

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// Create the stored procedure [users].[SetUserWorkingSystem]
        /// </summary>                    
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Update sps 
                string strSql =
@"CREATE PROCEDURE [users].[SetUserWorkingSystem] 
    @IDUserInstallation int = 0,
    @IDUser int = 0,
   @IDSystemInstallation int = 0,
   @IDSystem int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Users SET 
      WorkingSystemIDInstallation = @IDSystemInstallation,
        WorkingSystemIDSystem = @IDSystem
          WHERE (IDInstallation = @IDUserInstallation) AND (ID = @IDUser)
END;";

                // Like Update10603, this uses CREATE rather than ALTER, so it runs successfully
                // only where the procedure does not exist yet.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strSql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Alters [systems].[SetSystemInUse] so that marking a system in use also adds 1 to its
    /// RecordVersion; for example, a row at RecordVersion 4 holds 5 after one call. The remaining
    /// assignments (InUse = 1, InUseBy, InUseSince, InUseByInstallation) come from the parameters.
    /// </summary>
    public class Update10601 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private fields

        private Guid _Guid;

        #endregion

        #region Private fields

        private DateTime _ReleaseDateTime;

        #endregion

        #region Public Properties

        #region IDBVersionUpdatePlugin Members

        public override Guid ID => this._Guid != default(Guid) ? this._Guid : (this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()));
        
        public override string Description
        {
            get
            {
                return "Alter stored procedure [systems].[SetSystemInUse]  in order to handle the RecordVersion";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2015, 2, 15));

        public override int SchemaVersion => 10601;

        #endregion

        #endregion

        #region Explicit Interface Properties

        bool IDatabaseUpdatePlugin.Applied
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

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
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

        #region Public Methods and Operators

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// Alter stored procedure [systems].[SetSystemInUse]  in order to handle the RecordVersion
        /// </summary>                    
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Update sps 
                string strSql =
@"ALTER PROCEDURE [systems].[SetSystemInUse] 
   @IdInstallation int = 0,
   @IDSystem int = 0,
    @IDUser int = 0,
    @DateTime smalldatetime = null,
    @IDUserInstallation int = 0
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Systems SET 
      InUse = 1,
        InUseBy = @IDUser, 
        InUseSince = @DateTime,
        InUseByInstallation = @IDUserInstallation,
        RecordVersion = RecordVersion + 1
          WHERE (IDInstallation = @IDInstallation) AND (ID = @IDSystem)
END;";

                // ALTER PROCEDURE needs the procedure to exist already and replaces its whole
                // body, so this text must restate every earlier assignment along with the new
                // RecordVersion step.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strSql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
