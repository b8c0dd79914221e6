/*
 * Replaces the dbo.Users index Users_IND_IDInstallation_IDInstallation_Deleted with an index named
 * Users_IND_IDInstallation_Deleted. The new index keys on IDInstallation, then Deleted, and
 * carries the listed user columns as included columns. The properties identify this update as
 * schema version 10686 and describe it, and ApplyUpdate runs the DROP and CREATE as one batch on
 * the connection object passed in. ID and ReleaseDateTime are worked out on first read and kept in
 * private fields, and Clone copies those fields. A connection that is not ready, a query that
 * reports false and any thrown exception all give false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;
 
namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Drop the current index name Users_IND_IDInstallation_IDInstallation_Deleted and created new Index [Users_IND_IDInstallation_Deleted]
    /// </summary>
    public class Update10686 : DatabaseUpdatePluginBase , IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the CREATE INDEX statement on its own, without the DROP. Its text matches the
        /// second statement of the batch in ApplyUpdate, so keep the two in step when editing
        /// either.
        /// </summary>
        public const string CreateIndexUsersIdInstallationDeleted =
@"

  CREATE NONCLUSTERED INDEX [Users_IND_IDInstallation_Deleted] ON [dbo].[Users]
(
   [IDInstallation] ASC,
   [Deleted] ASC
)
INCLUDE (    [Username],
   [ID],
   [Titulation],
   [FirstName],
   [MiddleName],
   [Surname],
   [Suffix],
   [UserType],
   [UserImage],
   [ContactInformation],
   [Active],
   [LoggedIn],
   [Notes],
   [UserLanguage],
   [RecordVersion],
   [IDKey],
   [WorkingSystemIDInstallation],
   [WorkingSystemIDSystem])
;";


        #region members

        /// <see cref="IDatabaseUpdatePlugin.ID"/>
        private Guid _Guid = default(Guid);

        /// <see cref="IDatabaseUpdatePlugin.ReleaseDateTime"/>
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion // members

        #region interface IDatabaseUpdatePlugin
        /// <see cref="DatabaseUpdatePluginBase.ID"/>
        public override Guid ID
        {
            // default(Guid) marks the field as not yet computed. The value comes from
            // GuidUtils.Create over the full type name, here
            // DBSchemaUpdater.Plugins._10601_10700.Update10686, so renaming the class or its
            // namespace changes what GuidUtils.Create receives.
            get
            {
                // the ID must return same ID each time
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.Description"/>
        public override string Description
        {
            get
            {
                return
@"Modify Users Index Name [Users_IND_IDInstallation_IDInstallation_Deleted] change name [Users_IND_IDInstallation_Deleted] ";
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.SchemaVersion"/>
        public override int SchemaVersion
        {
            get
            {
                return 10686;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.ReleaseDateTime"/>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 03, 03);
                return _ReleaseDateTime;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.Clone"/>
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy, and both cached fields are value types, so the
            // copy carries any ID and date already computed without sharing them.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <see cref="DatabaseUpdatePluginBase.ApplyUpdate"/>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // first, check the type of connection
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // set query
                string query =
@"  DROP INDEX [Users_IND_IDInstallation_IDInstallation_Deleted] ON [dbo].[Users] ;

  CREATE NONCLUSTERED INDEX [Users_IND_IDInstallation_Deleted] ON [dbo].[Users]
(
   [IDInstallation] ASC,
   [Deleted] ASC
)
INCLUDE (    [Username],
   [ID],
   [Titulation],
   [FirstName],
   [MiddleName],
   [Surname],
   [Suffix],
   [UserType],
   [UserImage],
   [ContactInformation],
   [Active],
   [LoggedIn],
   [Notes],
   [UserLanguage],
   [RecordVersion],
   [IDKey],
   [WorkingSystemIDInstallation],
   [WorkingSystemIDSystem])
;";
                // execute query

                Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Wait blocks the calling thread until the query finishes. If the task faults,
                // Wait throws an AggregateException, which the catch below absorbs.
                t.Wait();
                return t.Result;
            }
            catch
            {
               }
            // Reached only after an exception inside the try, so errors reach the caller as a
            // plain false with no detail.
            return false;
        }
        #endregion // interface IDatabaseUpdatePlugin
    }
}
