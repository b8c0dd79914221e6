/*
 * Adds a CatalogNr column of type varchar(50) to the CKeys table. GetCKeyField in Update27007
 * reads it, and RestoreCKeyFromBackup in Update25084 writes it. The class has the common update
 * plugin shape: a cached ID and release date, a Description and SchemaVersion, ApplyUpdate running
 * the SQL, and explicit Applied and AppliedDateTime that forward to the base class.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27006 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
#region Properties
        private Guid _Guid;
        public override Guid ID
        {
            get { 
                if (_Guid == default(System.Guid))
                {
                    // The ID comes from the full type name, so renaming or moving the class
                    // changes it.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER TABLE CKeys Add CatalogNr";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 27006;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 07, 05);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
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

// ALTER TABLE ADD raises an error when CatalogNr already exists. A second run on the same database
// therefore comes back as false through the catch rather than changing anything.
string sSQLCommand = @"ALTER TABLE CKeys Add CatalogNr varchar(50)";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sSQLCommand);
                // Blocks the calling thread until the command completes.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Catches every exception; the caller only sees false.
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
