/*
 * Registers schema step 10400, which creates the Enrolments table. The class exposes fixed
 * metadata and forwards the applied flag and applied time to the base class. ApplyUpdate checks
 * the connection, runs one DDL statement, blocks until it finishes and turns every failure into
 * false.
 */
namespace DBSchemaUpdater.Plugins._10300_10400
{
    using System;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    using Utils.Misc;

    public class Update10400 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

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

        /// <summary>
        /// Computed on first read from the type's full name and then cached, with default(Guid) as
        /// the unset marker; renaming the class or namespace changes that input.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create table Enrolments.";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10400;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2015, 12, 18);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                var isConnectionReady = DatabaseUtils.IsConnectionReadyForExecuteACommand(connection);
                if (!isConnectionReady)
                {
                    return false;
                }

                // There is no existence check, so SQL Server rejects the statement if the table
                // already exists. No primary key is declared, and EnrolmentExpiration is the only
                // nullable column.
                const string Command = @"CREATE TABLE [dbo].[Enrolments](
   [ID] [char] (36) NOT NULL,
   [KeyCLIQGroup] [int] NOT NULL,
   [KeyCLIQUID] [int] NOT NULL,
   [KeyAACompanyCode] [tinyint] NOT NULL,
   [EnrolmentStatus] [tinyint] NOT NULL  DEFAULT ((0)),
   [EnrolmentExpiration] [datetime2](7) NULL,
   [IDInstallation] [int] NOT NULL DEFAULT ((0)),
   [IDUser] [int] NOT NULL   DEFAULT ((0))
) ON [PRIMARY] ;";

                var executeNonQuery = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // Wait blocks the caller; if the task faults, the exception is rethrown here and
                // handled by the catch below.
                executeNonQuery.Wait();
                return executeNonQuery.Result;
            }
            catch
            {
                // Any exception, from the readiness check or the command, becomes false, so the
                // caller cannot tell the causes apart.
                return false;
            }
        }
    }
}
