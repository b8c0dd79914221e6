/*
 * Seeds table CompatibilityVersions with three rows, one each for InstallationType 2, 7 and 1, as
 * schema version 189. All three rows have SchemaVersion 189 and MinVersion and Version '0.1.5'. It
 * needs the table from version 182, and its rows must satisfy the unique index from version 183.
 * ApplyUpdate returns the result of running the three INSERT statements as one command, or false
 * on an unready connection or any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._101_200
{
    public class Update00189 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        #region Attributes
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed from the full type name on first read and cached. A rename gives a new
                // ID.
                if (_Guid == default(Guid))
                {
                    // Create a new GUID based on the GUID of the namespace DNS, and the type of the Update:
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;

        #endregion Attributes

        #endregion Attributes

        #region Interface implementation

        #region Properties

        public override string Description => "Insertion of the compatibility version values";

        public override Int32 SchemaVersion => 189;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Fills the date once, because default(DateTime) stands for unset.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 08, 5);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Makes a shallow copy that keeps the cached fields. It hides the base Clone, so a
        /// base-typed reference runs the base version.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The rows differ only in InstallationType, so the unique index accepts all three.
                // Running the script a second time repeats each triple, and the index then rejects
                // those inserts. '0.1.5' is 5 characters, so each char(20) column stores it
                // followed by 15 spaces. String.Format receives no arguments, so the text must
                // stay free of braces.
                String query = String.Format(@"
INSERT INTO CompatibilityVersions (InstallationType, SchemaVersion, MinVersion, Version)
   VALUES (2, 189, '0.1.5', '0.1.5');
INSERT INTO CompatibilityVersions (InstallationType, SchemaVersion, MinVersion, Version)
   VALUES (7, 189, '0.1.5', '0.1.5');
INSERT INTO CompatibilityVersions (InstallationType, SchemaVersion, MinVersion, Version)
   VALUES (1, 189, '0.1.5', '0.1.5');
");

                // Wait blocks until all three INSERT statements have run. Any exception it throws
                // becomes false.
                Task<Boolean> task = DatabaseUtils.ExecuteNonQuery(connection, query);
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Methods

        #region Interface implementation

        /// <summary>
        /// Applied inside this explicit member binds to the inherited member, so the accessors do
        /// not recurse.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return Applied;
            }

            set
            {
                Applied = value;
            }
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return AppliedDateTime;
            }

            set
            {
                AppliedDateTime = value;
            }
        }
        #endregion Interface implementation

        #endregion Interface implementation
    }
}
