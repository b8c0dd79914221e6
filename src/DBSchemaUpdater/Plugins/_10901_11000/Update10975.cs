/*
 * Defines one schema update step as a plugin that reports its identity, description, version and
 * release time, and applies itself by running a single CREATE PROCEDURE batch on the given
 * connection. The ID and release time are filled into backing fields on first read and then
 * reused. ApplyUpdate checks the connection before executing and reports success as a bool. The
 * interface's Applied flag and AppliedDateTime forward to the base class, so both views share one
 * state.
 */
using DBSchemaUpdaterCommon;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    /// <summary>
    /// Schema step 10975: creates the per-installation counter procedure that hands out the next
    /// key HWUID.
    /// </summary>
    public class Update10975 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Backing field for ID; the empty Guid means it has not been computed yet.
        /// </summary>
        private Guid _Guid;


        public override Guid ID 
        {
            get {
                // Built from the DNS namespace and this class's full type name on first read.
                if (_Guid == default(Guid))
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
    
                return _Guid;
            }
        }

        public override string Description
        {
            get {return "Create the stored procedure [installationCounters].[GetNextAAKeyHWUID]";}
        }

        /// <summary>
        /// Backing field for ReleaseDateTime; the default value means it has not been set yet.
        /// </summary>
        private DateTime _ReleaseDateTime;
        public override int SchemaVersion
        {
            get {return 10975;}
        }

        public override DateTime ReleaseDateTime
        {
            get {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 5, 20);
    
                return _ReleaseDateTime;
            }
        }



        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the copy carries any already cached ID and
        /// release time.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection) 
        {
            try
            {
                // An unready connection returns false without sending any SQL.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                                
                // The value returned is the counter before the increment: a stored 1 returns 1 and
                // leaves 2. With no row for the installation the result is NULL.
                string Query = ""+
                                "CREATE PROCEDURE [installationCounters].[GetNextAAKeyHWUID]\r\n" +
                                "@IDInstallation int,\r\n" +
                                "@NewAAKeyHWUID int output\r\n" +
                                "AS\r\n" +
                                "BEGIN\r\n" +
                                "   SET NOCOUNT OFF;\r\n" +
                                "   SET @NewAAKeyHWUID = NULL;\r\n" +
                                "   UPDATE InstallationCounters SET @NewAAKeyHWUID = NextAAKeyHWUID = NextAAKeyHWUID + 1 WHERE IDInstallation = @IDInstallation\r\n" +
                                "   SET @NewAAKeyHWUID = @NewAAKeyHWUID - 1\r\n" +
                                "END;";

                // Blocks on the task; any exception returns false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, Query);

                task.Wait();

                // The bool from the execute task becomes the step's success result.
                return task.Result;

            }
            catch { return false; }
        }

        /// <summary>
        /// Explicit implementation forwarding to the base, so the interface and the base class read
        /// and write the same flag.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get => base.Applied;
            set => base.Applied = value;
        }

        /// <summary>
        /// Same forwarding as Applied, keeping one shared timestamp.
        /// </summary>
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
