/*
 * Moves the schema to version 3 by adding a required IDKeyHolder column to the MechanicalKeys
 * table. ApplyUpdate sends three commands in a strict order: add the column as nullable, set every
 * row to 0, then tighten the column to NOT NULL. Each command is waited on before the next one is
 * built, and the plugin's ID and release date are cached lazily like in its siblings.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00003 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Members

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Events

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Update table Mechanical Keys"; }
        }

        public override Int32 SchemaVersion
        {
            get { return 3; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 4);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Constructors

        #endregion

        #region Functions

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // Adding the column as nullable lets the ALTER succeed on a table that already
                // holds rows. Those rows get NULL until the UPDATE below runs.
                string CommandText = "ALTER TABLE " + DatabaseUtils.GetDBTableName("MechanicalKeys") + " ADD IDKeyHolder int null;";
                // ExecutionResult keeps the outcome of this first command only, and that outcome
                // is what the method returns at the end.
                var ExecutionResult = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Wait makes the column exist before the UPDATE that references it is executed.
                ExecutionResult.Wait();

                // Filling every row with 0 removes the NULLs. Without this step the ALTER COLUMN
                // to NOT NULL below would fail on any existing row.
                CommandText = "UPDATE " + DatabaseUtils.GetDBTableName("MechanicalKeys") + " SET IDKeyHolder = 0;";
                DatabaseUtils.ExecuteNonQuery(connection, CommandText).Wait();

                // This step must come after the UPDATE. Run earlier, it fails on rows that still
                // hold NULL.
                CommandText = "ALTER TABLE " + DatabaseUtils.GetDBTableName("MechanicalKeys") + " ALTER COLUMN IDKeyHolder int not null;";
                DatabaseUtils.ExecuteNonQuery(connection, CommandText).Wait();

                // The return value reflects the ALTER that added the column. An exception thrown
                // while waiting on the later commands still goes to the catch and gives false.
                return ExecutionResult.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
