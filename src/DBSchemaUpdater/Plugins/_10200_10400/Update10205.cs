/*
 * Describes one schema patch that removes the PublicID1 column from the MechanicalPositions table.
 * The properties report a lazily cached identifier, a fixed schema version, a short description
 * and a release date. ApplyUpdate checks the connection, sends one T-SQL batch through
 * DatabaseUtils, blocks until it finishes and turns the outcome, including any exception, into
 * true or false. Clone returns a shallow copy of the plugin.
 */
namespace DBSchemaUpdater.Plugins._10200_10400
{
    using DBSchemaUpdater.Utils.Misc;
    using Interfaces.Entities.AdminTool;

    #region using
    using System;
    using System.Data.SqlClient;
    using System.Threading.Tasks;
    #endregion

    public class Update10205:DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin 
    {
        #region Plugin Variables
        /// <summary>
        /// Starts as default(Guid), which the ID getter reads as "not yet computed".
        /// </summary>
        private Guid _Guid = new Guid();
        private DateTime _ReleaseDateTime = new DateTime();
        #endregion

        #region Plugin Properties
        /// <summary>
        /// Id univoco del database patch
        /// </summary>
        public override Guid ID
        {
            get
            {
                // Computed on first read from the DNS namespace value and the full type name, then
                // cached; nothing else writes _Guid.
                if(_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        /// <summary>
        /// Descrizione breve
        /// </summary>
        public override string Description
        {
            get
            {
                return "Drop columns from MechanicalPositions table (PublicID1)";
            }
        }

        /// <summary>
        /// Versione schema DB
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10205; }
        }

        /// <summary>
        /// Data in cui è stata rilasciata la patch
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Filled on first read and cached the same way as _Guid, using the default value
                // as the "not set" marker.
                if(_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(year: 2015, month: 10, day: 16);

                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Clona la classe
        /// </summary>
        /// <returns>la classe clonata</returns>
        public new IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, so the cached _Guid and _ReleaseDateTime
            // values travel to the copy; because the method is declared with new, a call resolved
            // against the base type does not reach it.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Applica la patch
        /// </summary>
        /// <param name="connection">Oggetto che permette di lanciare comandi sqli</param>
        /// <returns>true se la patch ha funzionato, false altrimenti</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When DatabaseUtils reports the connection object is not ready, the method
                // returns false before any SQL is sent.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                #region Query
                //query
                    string query = @"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'MechanicalPositions'
SET @COLUMN = 'PublicID1'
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
WHERE PARENT_OBJECT_ID = OBJECT_ID(N'MechanicalPositions') AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'PublicID1' AND object_id = OBJECT_ID(N'MechanicalPositions'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE MechanicalPositions DROP CONSTRAINT ' + @ConstraintName);

ALTER TABLE MechanicalPositions DROP Column PublicID1;";
                #endregion

                // The batch looks up a default ('D') constraint on PublicID1 in the old sysobjects
                // catalog, filtered to the current user, and executes the built DROP CONSTRAINT.
                // It then looks again in sys.default_constraints and drops only when a name comes
                // back. Only after that does it drop the column, because SQL Server will not drop
                // a column that still has a default constraint bound to it.
                Task<bool> task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query);

                // Wait blocks the caller until the batch ends; a fault inside the task comes out
                // here as an AggregateException and lands in the catch below.
                task.Wait();

                return task.Result;
            }
            catch (Exception ex)
            {
                // Every exception, from the connection check, the task or the wait, ends as a
                // plain false with no detail kept.
                return false;
            }
        }
        #endregion
    }
}
