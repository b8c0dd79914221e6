/*
 * Drops column PublicID3 from the Cylinders table as schema step 10190, the last of three
 * identical batches that differ only in column name. The step's ID and release date are derived on
 * first read and cached, using default values as the unset marker. ApplyUpdate sends the batch as
 * one command, waits for it and turns any exception into false. The Applied and AppliedDateTime
 * interface members forward to the base class, so state set through either view is the same.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10190 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        /// <summary>
        /// Guid.Empty signals that the ID getter has not run yet.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// The default constraint has to be dropped before the column, or SQL Server refuses the
        /// DROP COLUMN. The first lookup matches only default constraints ('D') owned by the
        /// current user. If none is found, the concatenation gives NULL and exec runs an empty
        /// string. The second block finds the default whatever its owner and drops it, so the
        /// constraint is gone before the column. The final DROP COLUMN fails if
        /// PublicID3 is already gone, so this step cannot be run twice.
        /// </summary>
        private const string CommandText = "Declare @TABLENAME varchar(max), @COLUMN varchar(max)\r\nSET @TABLENAME = 'Cylinders'\r\nSET @COLUMN = 'PublicID3'\r\nDeclare @CONSTRAINT varchar(max)\r\n                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '\r\n                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME\r\n                    from sysobjects SYS_OBJ\r\n                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id\r\n                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id \r\n                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid\r\n                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id\r\n                    and SYS_CON.colid = SYS_COL.colid\r\n                    where\r\n                    SYS_OBJ.uid = user_id() and SYS_OBJ.xtype = 'D'\r\n                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)\r\n                    exec(@CONSTRAINT);\r\n\r\nDECLARE @ConstraintName nvarchar(200)\r\nSELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS WHERE PARENT_OBJECT_ID = OBJECT_ID(@TABLENAME) AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns \r\nWHERE NAME = @COLUMN AND object_id = OBJECT_ID(@TABLENAME))\r\nIF @ConstraintName IS NOT NULL\r\n    EXEC('ALTER TABLE ' + @TABLENAME + ' DROP CONSTRAINT ' + @ConstraintName);\r\n\r\nALTER TABLE Cylinders DROP Column PublicID3;";

        #endregion Private Fields

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // GetType().ToString() here yields
                    // "DBSchemaUpdater.Plugins._10100_10200.Update10190", and that string is the
                    // name handed to GuidUtils.Create.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                // Like 10188, and unlike 10189, the text mentions constraints. The three batches
                // are identical apart from the column name.
                return "Delete PublicID3 and field Constraints from the Cylinders Table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // Follows 10188 for PublicID1 and 10189 for PublicID2.
                return 10190;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // The date is built on first read and kept, so later reads skip the
                    // constructor.
                    _ReleaseDateTime = new DateTime(2015, 10, 20);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Fields are copied one by one, so the clone carries the same cached ID, date and
            // base-class state.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        #region DatabaseUpdatePluginBase implementation

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Without a ready connection no SQL runs and the step reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Everything is sent together: both constraint lookups, their dynamic EXECs and
                // the final ALTER TABLE. How the batch behaves on partial failure depends on the
                // helper.
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                task.Wait();
                // False from the helper, such as the DROP COLUMN failing on a second run, becomes
                // the step's result.
                return task.Result;
            }
            catch
            {
                // Swallows every exception, so callers see only false.
                return false;
            }
        }
        #endregion DatabaseUpdatePluginBase implementation

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                // Forwards to the base class so both views of Applied agree.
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
                // Forwards to the base-class timestamp.
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation
    }
}
