/*
 * Widens Users.UserLanguage to varchar(5). It drops the Users_IND_IDInstallation_Deleted index,
 * alters the column, and creates the index again with the same key and included columns. The class
 * has the shared plugin shape: a cached ID and release date, a Description and SchemaVersion,
 * ApplyUpdate sending the whole script as one command, and explicit Applied and AppliedDateTime
 * that forward to the base class.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{

    public class Update27031 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        #region Properties
        private Guid _guid;
        public override Guid ID
        {
            get
            {
                if (_guid == default(System.Guid))
                {
                    // Computed on first read from the full type name and cached, so renaming or
                    // moving the class changes it.
                    _guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER TABLE Users. Set UserLanguage  length to varchar(5)";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 27031;
            }
        }

        private DateTime _releaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_releaseDateTime == default(DateTime))
                {
                    _releaseDateTime = new DateTime(2018, 02, 05);
                }
                return _releaseDateTime;
            }
        }

        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy that carries any cached ID and release date.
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
                // The index is dropped first because SQL Server will not alter a column that an
                // index uses, and UserLanguage is one of its INCLUDE columns. The CREATE rebuilds
                // the index only from the text here: IDInstallation then Deleted as keys, plus the
                // listed included columns. Any change to that index made elsewhere must be copied
                // into this list, or the rebuild drops it.
                string SQLCommand = @" DROP INDEX [Users_IND_IDInstallation_Deleted] ON [dbo].[Users];  ALTER TABLE [dbo].[Users] ALTER COLUMN [UserLanguage] varchar(5); 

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

                // The drop, the alter and the create go to the server as one command string.
                var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();
                // Passes back the command's bool result after the blocking wait.
                return task.Result;
            }
            catch
            {
                // Any error, for example the DROP finding no such index, ends here as false.
                return false;
            }

        }
        #endregion
        #region explicit methods
        /// <summary>
        /// Forwards to the base class, so setting Applied or AppliedDateTime through the interface
        /// changes the base values.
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
        #endregion
    }

}
