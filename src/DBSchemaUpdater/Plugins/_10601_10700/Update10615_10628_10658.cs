/*
 * Three schema update steps: 10615 removes the AACompanyCode column and its index from
 * CompanyCounters, 10628 drops one stored procedure, and 10658 drops the default constraints on
 * two Firmwares columns. Each follows the same pattern as the other update classes: a cached ID
 * and release date, a fixed description and version, and an ApplyUpdate that checks the
 * connection, runs T-SQL through DatabaseUtils.ExecuteNonQuery, waits for it and reports false on
 * any exception. Update10658 is the only one that runs two batches in sequence, and only the
 * second batch's result decides its return value.
 */
namespace DBSchemaUpdater.Plugins._10601_10700
{
    using System;
    using System.Threading.Tasks;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    using Utils.Misc;

    /// <summary>
    /// Removes CompanyCounters.AACompanyCode. Dropping a column discards the values it held, so no
    /// later step can restore them from this table.
    /// </summary>
    public class Update10615 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private fields

        private Guid _Guid;

        #endregion

        #region Private fields

        private DateTime _ReleaseDateTime;

        #endregion

        #region Public Properties

        #region IDBVersionUpdatePlugin Members

        /// <summary>
        /// Derived from the type's full name and cached in _Guid after the first read, like every
        /// other step.
        /// </summary>
        public override Guid ID => this._Guid != default(Guid) ? this._Guid : (this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()));

        public override string Description
        {
            get
            {
                return "alter Table  CompanyCounters  drop column  AACompanyCode ";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2015, 2, 16));

        public override int SchemaVersion => 10615;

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

        /// <summary>
        /// Shallow copy of all fields, including the base-class Applied state as it is at the time
        /// of the call.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// alter Table  CompanyCounters  drop column  AACompanyCode 
        /// </summary>                    
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false and sends no SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Drop the index and the column AACompanyCode
                string strSql =
@" DROP INDEX CompanyCounters_IND_AACompanyCode ON dbo.CompanyCounters;" + "\r\n" +
@"    ALTER TABLE CompanyCounters   DROP COLUMN AACompanyCode ;";

                // The index is dropped before the column because SQL Server refuses to drop a
                // column that an index still depends on. Both statements are sent as one batch.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strSql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, including an AggregateException from Wait, becomes false.
                return false;
            }
        }

        #endregion
    }

    /// <summary>
    /// Drops [mechanicalPositions].[GetMechanicalPositionByID]. DROP PROCEDURE without an existence
    /// check fails when the procedure is already gone, so this step succeeds only once per
    /// database.
    /// </summary>
    public class Update10628 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Drop the old stored proceudre [mechanicalPositions].[GetMechanicalPositionByID]";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2015, 2, 17));

        public override int SchemaVersion => 10628;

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
        /// Drop the old stored proceudre [mechanicalPositions].[GetMechanicalPositionByID]
        /// </summary>             
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Drop the old stored procedure
                string strSql =
@"DROP PROCEDURE [mechanicalPositions].[GetMechanicalPositionByID];";

                // Blocks until the drop finishes and returns the task's own result; a faulted task
                // throws from Wait and ends in the catch.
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
    /// Drops the default constraints on Firmwares.Features_SupportSequenceLock and
    /// Firmwares.Features_SupportDelayLockOptions. It uses the same script twice, with only the
    /// column name changed.
    /// </summary>
    public class Update10658 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Delete constraints Features_SupportSequenceLock, Features_SupportDelayLockOptions";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2016, 2, 24));

        public override int SchemaVersion => 10658;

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
        /// Delete constraints Features_SupportSequenceLock, Features_SupportDelayLockOptions
        /// </summary>             
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false before either batch is
                // sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Drop the default constraint of Features_SupportSequenceLock
                string strSql =
@"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'Firmwares'
SET @COLUMN = 'Features_SupportSequenceLock'
Declare @CONSTRAINT varchar(max)
                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '
                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME
                    from sysobjects SYS_OBJ
                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id
                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id 
                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid
                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id
                    and SYS_CON.colid = SYS_COL.colid
                    where
                    SYS_OBJ.uid = user_id() and SYS_OBJ.xtype = 'D'
                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)
                    exec(@CONSTRAINT);

DECLARE @ConstraintName nvarchar(200)
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS 
    WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);";

                // The first part of the script finds the default constraint's generated name
                // through the legacy catalog views sysobjects, sysconstraints and syscolumns. It
                // keeps only default constraints (xtype 'D') whose uid matches user_id(), then
                // builds an ALTER TABLE ... DROP CONSTRAINT statement and runs it with exec.
                // Dynamic SQL is needed because DROP CONSTRAINT takes a literal name, not a
                // variable. This batch's result is waited on but not read.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection,
                                                                    strSql);
                task.Wait();

                // Drop the default constraint of Features_SupportDelayLockOptions
                strSql =
@"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'Firmwares'
SET @COLUMN = 'Features_SupportDelayLockOptions'
Declare @CONSTRAINT varchar(max)
                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '
                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME
                    from sysobjects SYS_OBJ
                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id
                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id 
                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid
                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id
                    and SYS_CON.colid = SYS_COL.colid
                    where
                    SYS_OBJ.uid = user_id() and SYS_OBJ.xtype = 'D'
                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)
                    exec(@CONSTRAINT);

DECLARE @ConstraintName nvarchar(200)
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS 
    WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);";

                // Second batch, for Features_SupportDelayLockOptions. The task variable is reused,
                // so the value returned below reflects only this batch.
                task = DatabaseUtils.ExecuteNonQuery(connection,
                                                                    strSql);
                task.Wait();

                // A fault in either batch throws from its Wait and goes to the catch, so an
                // exception in the first batch means the second batch is never sent.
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
