/*
 * Changes the Users.contactinformation column to a nullable VarBinary(5000) with a single ALTER
 * TABLE ... ALTER COLUMN statement. The plugin supplies its identifying metadata through cached
 * properties. ApplyUpdate runs the statement synchronously and reports the outcome as a bool.
 */
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10734 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The only varying input is the full type name, so plugin classes with
                    // different names pass different inputs.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// General description of the plug-in.
        /// </summary>
        public override string Description
        {
            get
            {
                return @"Alter Table  Users     alter column  contactinformation   make it bigger";
            }
        }

        /// <summary>
        /// The schema version this plugin cares about.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10734; }
        }

        /// <summary>
        /// Date when this plugin was released.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 3, 15);
                }

                return _ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // VarBinary(5000) holds up to 5000 bytes and allows NULL. SQL Server converts the
                // existing values to the new type. If a stored value cannot be converted or does
                // not fit, the statement fails and the column keeps its old definition.
                string AlterTableStatement = " alter table users alter column contactinformation VarBinary(5000) null ;";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, AlterTableStatement);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Failure of any kind, including a conversion error rethrown by Wait, is returned
                // as false.
                return false;
            }
        }

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        /// <summary>
        /// Forwards the application time to the base class, beside the Applied flag.
        /// </summary>
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
