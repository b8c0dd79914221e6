/*
 * Schema update plugin that adds an AACompanyCode tinyint column, defaulting to 0, to the
 * Installations table. It caches its ID and release date on first read. ApplyUpdate returns false
 * when DatabaseUtils says the connection cannot run a command; otherwise it executes the ALTER
 * TABLE and waits for its bool result.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00255 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return @"Add field AACompanyCode to dbo.Installations table ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 255;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 9, 19);
                }
                return _ReleaseDateTime;
            }
        }
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // TINYINT limits the code to 0–255. Existing rows are filled with 0 through the
                // default, the same value the lookup procedure from Update00274 uses when called
                // without a code.
                string sqlCommand =
                    String.Format(
                        "ALTER TABLE {0} ADD AACompanyCode TINYINT NOT NULL DEFAULT 0;",
                        DatabaseUtils.GetDBTableName("Installations"));
                System.Threading.Tasks.Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);                
                t.Wait();
                return t.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Explicit interface implementation that only forwards to the base class, so reading or
        /// setting through the interface and through the base gives the same value.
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
    }
}
