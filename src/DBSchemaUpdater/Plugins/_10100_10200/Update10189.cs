/*
 * Drops column PublicID2 from the Cylinders table as schema step 10189, using the same batch as
 * Update10188 with only the column name changed. The ID and release date are computed on first
 * read and cached. ApplyUpdate runs the batch synchronously through DatabaseUtils, and its bool
 * result, or false on any exception, signals success. Applied and AppliedDateTime live in the base
 * class and are exposed through explicit interface forwarding.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10189 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        /// <summary>
        /// Three stages. First, a lookup over the legacy catalog views builds "ALTER TABLE
        /// Cylinders DROP CONSTRAINT &lt;name&gt;" for a default constraint ('D') on the column
        /// owned by the current user. Concatenating a NULL name gives NULL, and exec of that runs
        /// nothing. Second, sys.default_constraints is searched by table and column id with no
        /// owner filter, and anything found is dropped. Third, the column itself is dropped. That
        /// last step errors when PublicID2 no longer exists, so a second run fails.
        /// </summary>
        private const string CommandText = "Declare @TABLENAME varchar(max), @COLUMN varchar(max)\r\nSET @TABLENAME = 'Cylinders'\r\nSET @COLUMN = 'PublicID2'\r\nDeclare @CONSTRAINT varchar(max)\r\n                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '\r\n                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME\r\n                    from sysobjects SYS_OBJ\r\n                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id\r\n                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id \r\n                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid\r\n                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id\r\n                    and SYS_CON.colid = SYS_COL.colid\r\n                    where\r\n                    SYS_OBJ.uid = user_id() and SYS_OBJ.xtype = 'D'\r\n                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)\r\n                    exec(@CONSTRAINT);\r\n\r\nDECLARE @ConstraintName nvarchar(200)\r\nSELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS WHERE PARENT_OBJECT_ID = OBJECT_ID(@TABLENAME) AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns \r\nWHERE NAME = @COLUMN AND object_id = OBJECT_ID(@TABLENAME))\r\nIF @ConstraintName IS NOT NULL\r\n    EXEC('ALTER TABLE ' + @TABLENAME + ' DROP CONSTRAINT ' + @ConstraintName);\r\n\r\nALTER TABLE Cylinders DROP Column PublicID2;";

        #endregion Private Fields

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The input is the full type name, so this step's ID differs from 10188 and
                    // 10190 only through the class name.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Delete PublicID2 field from the Cylinders Table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // One past 10188, which drops PublicID1 with the same batch.
                return 10189;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Unset while the field holds its default, then cached.
                    _ReleaseDateTime = new DateTime(2015, 10, 20);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // A member-by-member copy, so the clone starts with this instance's cached values.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin

        #region DatabaseUpdatePluginBase implementation

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready gives false without touching the table.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                var task = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                task.Wait();
                // The batch's success, as reported by the helper.
                return task.Result;
            }
            catch
            {
                // Any exception while sending or waiting is reported as false.
                return false;
            }
        }
        #endregion DatabaseUpdatePluginBase implementation

        #region Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                // The same flag the base class holds, so it is not duplicated.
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

        #endregion Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin implementation
    }
}
