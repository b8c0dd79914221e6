/*
 * Adds a ResellerNumber column of type varchar(255) to the Resellers table, as a database update
 * plugin shaped like its neighbours. It has a lazily cached ID and release date, a Description and
 * SchemaVersion, ApplyUpdate to run the SQL, and explicit Applied and AppliedDateTime that forward
 * to the base class. The new column is the one that the reseller procedures in Update27002 through
 * Update27005 read and write.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27001 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
#region Properties
        private Guid _Guid;
        public override Guid ID
        {
            get { 
                if (_Guid == default(System.Guid))
                {
                    // Built from the full type name, so moving or renaming the class changes the
                    // ID.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER TABLE Resellers Add ResellerNumber";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 27001;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 07, 04);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy; any ID and release date already cached travel with it.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #region Methods

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

// ALTER TABLE ADD raises an error when ResellerNumber already exists. Running this a second time
// on the same database therefore returns false from the catch and changes nothing.
string sSQLCommand = @"ALTER TABLE Resellers Add ResellerNumber varchar(255)";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sSQLCommand);
                // Blocks until the command completes, then passes its bool result back unchanged.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any failure, including the column already existing, becomes false.
                return false;
            }

        }

        #endregion
        #region explicit methods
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
    }
}
