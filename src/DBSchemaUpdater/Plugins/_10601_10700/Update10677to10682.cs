/*
 * Four schema update steps, versions 10677, 10678, 10680 and 10682. They add RecordVersion columns
 * to ElectronicProducts and Firmwares, write new required client versions into Configuration, and
 * alter [firmwares].[GetFirmwareByID]. Each class carries an ID derived from its type name, a
 * cached release date, a description and a version. Its ApplyUpdate checks the connection, runs
 * one batch through DatabaseUtils.ExecuteNonQuery, blocks until the batch completes and returns
 * its result, turning any exception into false. Applied and AppliedDateTime are explicit interface
 * members that forward to the base class.
 */
namespace DBSchemaUpdater.Plugins._10601_10700
{
    using System;
    using System.Threading.Tasks;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    using Utils.Misc;

    /// <summary>
    /// Sets the required client version to 1.2.2 in both RequiredClientVersion columns of
    /// Configuration, together with the matching controller message for each.
    /// </summary>
    public class Update10678 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private fields

        /// <summary>
        /// Zero means not yet computed; the ID getter fills this field on first read.
        /// </summary>
        private Guid _Guid;

        #endregion

        #region Private fields

        /// <summary>
        /// Zero means not yet set; ReleaseDateTime assigns this field on first read.
        /// </summary>
        private DateTime _ReleaseDateTime;

        #endregion

        #region Public Properties

        #region IDBVersionUpdatePlugin Members

        /// <summary>
        /// Based on this type's full name, so the value changes if the class is renamed or moved to
        /// another namespace.
        /// </summary>
        public override Guid ID => this._Guid != default(Guid) ? this._Guid : (this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()));

        public override string Description
        {
            get
            {
                return " UPDATE Configuration  with new version 1.2.2   ";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2016, 3, 1));

        public override int SchemaVersion => 10678;

        #endregion

        #endregion

        #region Explicit Interface Properties

        /// <summary>
        /// Forwards to the base flag; this class keeps no copy of its own.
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
        /// Shallow copy of every field, including the cached ID and date and the base-class state.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #endregion

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        /// UPDATE Configuration with new version 1.2.2
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false without sending the
                // UPDATE.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // UPDATE Configuration with new version 1.2.2
                string strSql =
                    @" UPDATE Configuration SET
      [CLIQExpressRequiredClientVersion] = '1.2.2'
      ,[CLIQFactoryRequiredClientVersion] = '1.2.2'
      ,[CLIQExpressRequiredClientVersionControllerMessage] = 'You need version 1.2.2 of CLIQ Express. Please find a new one.'
      ,[CLIQFactoryRequiredClientVersionControllerMessage] = 'You need version 1.2.2 of CLIQ Factory. Please find a new one.'
   ;";
                // The UPDATE has no WHERE clause, so every row of Configuration receives these
                // values. Running it again writes the same values.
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
    /// Adds RecordVersion to ElectronicProducts as an int NOT NULL column with default 1. SQL
    /// Server fills every existing row with 1, which is what allows a NOT NULL column to be added
    /// to a table that already holds data.
    /// </summary>
    public class Update10677 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "ALTER TABLE   [ElectronicProducts]   Add Record Version ";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2016, 3, 1));

        public override int SchemaVersion => 10677;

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
        /// ALTER TABLE   [ElectronicProducts]   Add Record Version 
        /// </summary>                    
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Add RecordVersion field to the electronic products
                string strSql =
                    @"ALTER TABLE ElectronicProducts ADD  RecordVersion int not null default(1) ;";


                // ALTER TABLE ADD fails when the column already exists, so this step succeeds only
                // once per database; that failure ends as false through the task result or the
                // catch.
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
    /// Same change for Firmwares as Update10677 makes for ElectronicProducts: existing rows start
    /// at RecordVersion 1, and new rows get 1 unless a value is given.
    /// </summary>
    public class Update10680 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Add RecordVersion field to the firmwares";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2016, 3, 2));

        public override int SchemaVersion => 10680;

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
        /// Add RecordVersion field to the firmwares
        /// </summary>                    
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Add RecordVersion field to the firmwares
                string strSql =
                    @"ALTER TABLE FIRMWARES ADD RecordVersion Int NOT NULL DEFAULT 1;";
                // Blocks until the ALTER TABLE completes and returns the task's result.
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
    /// Replaces the body of [firmwares].[GetFirmwareByID] with a SELECT * over dbo.Firmwares
    /// filtered by ID. The result therefore carries every column of the table, including
    /// RecordVersion once Update10680 has added it.
    /// </summary>
    public class Update10682 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Create Stored procedure [firmwares].[SetFirmwareField]";
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime => this._ReleaseDateTime != default(DateTime) ? this._ReleaseDateTime : (this._ReleaseDateTime = new DateTime(2016, 3, 2));

        public override int SchemaVersion => 10682;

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
        /// Alter stored procedure [firmwares].[GetFirmwareByID]
        /// </summary>             
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Alter stored procedure [firmwares].[GetFirmwareByID]
                string strSql =
@"ALTER PROCEDURE [firmwares].[GetFirmwareByID]
@ID int = 0
AS
BEGIN
SET NOCOUNT ON;
       SELECT * FROM dbo.Firmwares WHERE (ID = @ID) 
END
;";

                // SET NOCOUNT ON inside the procedure suppresses row-count messages for its
                // callers. This batch itself only replaces the procedure definition and reads no
                // rows.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, strSql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception, including one from Wait, becomes false.
                return false;
            }
        }

        #endregion
    }
}
