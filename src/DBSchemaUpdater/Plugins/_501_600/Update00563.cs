/*
 * Adds one schema step that redefines the stored procedure saving a user so that it also stores
 * HomeTimeZone. The procedure inserts a user when no row matches both the ID and the installation,
 * and otherwise updates that row. Because the body names the HomeTimeZone column of dbo.Users,
 * this step depends on that column already existing; if it does not, the ALTER fails. ApplyUpdate
 * checks the connection, sends the procedure text as one command, waits and returns the result.
 * Any exception becomes false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00563 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private properties

        /// <summary>
        /// Cached identifier that stays Guid.Empty until ID is first read.
        /// </summary>
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IGenericPlugin properties

        public override Guid ID
        {
            get
            {
                // Derived on first read from DnsNamespace and the full type name, then reused.
                if (_Guid.Equals(default(Guid)))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        /// <summary>
        ///     Gets the description (in english).
        /// </summary>
        public override string Description
        {
            get { return "Modify the Stored Proc [users].[SetUserByID] to add HomeTimeZone"; }
        }

        #endregion

        #region IDatabaseUpdatePlugin properties

        /// <summary>
        ///     Gets the schema version to be updated.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 563; }
        }

        /// <summary>
        ///     Gets the release date and time.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime.Equals(default(DateTime)))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 12);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        #region IDatabaseUpdatePlugin methods

        /// <summary>
        /// Shallow copy of this plugin. Being new rather than override, it is chosen by the static
        /// type of the reference.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        #endregion

        #region IGenericPlugin methods

        /// <summary>
        ///     Applies the update.
        /// </summary>
        /// <param name="connection">The connection.</param>
        /// <returns>Returns true if the update is applied succesfully, false otherwise.</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Every parameter has a default, so omitted values arrive as null or 0. The new
                // @HomeTimeZone parameter comes last and defaults to null, so existing callers
                // that do not pass it still run. The row is located by the pair (ID,
                // IDInstallation), not by Username. The insert branch writes all 18 listed
                // columns. The update branch sets 13 of them and leaves Username, UserType and
                // Salt as stored. Example: calling with only @ID = 7 and @IDInstallation = 1 for
                // an existing user sets Titulation through HomeTimeZone to null, and Active and
                // LoggedIn to 0. ALTER PROCEDURE requires the procedure to exist already.
                var sqlSentence = "ALTER PROCEDURE [users].[SetUserByID] \r\n" +
                                  " -- Add the parameters for the stored procedure here\r\n" +
                                  " @IDInstallation int = 0,\r\n" +
                                  " @Username char(50) = null,\r\n" +
                                  " @ID int = 0,\r\n" +
                                  " @Titulation char(5) = null,\r\n" +
                                  " @FirstName char(20) = null,\r\n" +
                                  " @MiddleName char(20) = null,\r\n" +
                                  " @Surname char(40) = null,\r\n" +
                                  " @Suffix char(20) = null, \r\n" +
                                  " @UserType tinyint = 0,\r\n" +
                                  " @UserImage varbinary(MAX) = null,\r\n" +
                                  " @ContactInformation varbinary(2000) = null,\r\n" +
                                  " @Active bit = 0,\r\n" +
                                  " @LoggedIn bit = 0,\r\n" +
                                  " @Notes text = null,\r\n" +
                                  " @UserLanguage  char(2) = null,\r\n" +
                                  " @Salt char(64) = null,\r\n" +
                                  " @UIThemeName char(30) = null,\r\n" +
                                  " @HomeTimeZone varchar(100) = null\r\n" +
                                  "AS\r\n" +
                                  "BEGIN\r\n" +
                                  " SET NOCOUNT ON;\r\n" +
                                  " IF NOT EXISTS (SELECT [ID] FROM dbo.Users WHERE ([ID] = @ID) AND (IDInstallation = @IDInstallation))\r\n" +
                                  "  BEGIN   \r\n" +
                                  "   INSERT INTO dbo.Users (IDInstallation, ID, Username, Titulation, FirstName, MiddleName, Surname, Suffix, UserType, UserImage, ContactInformation, Active, \r\n" +
                                  "    LoggedIn, Notes, UserLanguage, Salt, UIThemeName, HomeTimeZone) \r\n" +
                                  "   VALUES (@IDInstallation, @ID, @Username, @Titulation, @FirstName, @MiddleName, @Surname, @Suffix, @UserType, @UserImage, @ContactInformation, @Active, \r\n" +
                                  "    @LoggedIn, @Notes, @UserLanguage, @Salt, @UIThemeName, @HomeTimeZone)          \r\n" +
                                  "  END\r\n" +
                                  " ELSE\r\n" +
                                  "  BEGIN\r\n" +
                                  "   UPDATE dbo.Users SET\r\n" +
                                  "   Titulation = @Titulation,\r\n" +
                                  "   FirstName = @FirstName,\r\n" +
                                  "   MiddleName = @MiddleName,\r\n" +
                                  "   Surname = @Surname,\r\n" +
                                  "   Suffix = @Suffix, \r\n" +
                                  "   UserImage = @UserImage,\r\n" +
                                  "   ContactInformation = @ContactInformation,\r\n" +
                                  "   Active = @Active,\r\n" +
                                  "   LoggedIn = @LoggedIn,   \r\n" +
                                  "   Notes = @Notes,\r\n" +
                                  "   UserLanguage = @UserLanguage,\r\n" +
                                  "   UIThemeName = @UIThemeName,\r\n" +
                                  "   HomeTimeZone = @HomeTimeZone\r\n" +
                                  "   WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)\r\n" +
                                  "  END\r\n" +
                                  "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sqlSentence);
                // Blocks until the ALTER completes; a faulted task throws here and the catch
                // reports false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }

}
