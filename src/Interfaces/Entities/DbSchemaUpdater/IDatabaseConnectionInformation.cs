/*
 * Holds the server, database, username, port and password used for a database connection, and
 * raises OnChanged.
 */
using System.ComponentModel;
using OnlineSOs.Misc;

namespace Interfaces.Entities.DbSchemaUpdater
{
    public interface IDatabaseConnectionInformation
    {
        string ServerName { get; set; }
        string DatabaseName { get; set; }
        string Username { get; set; }
        string Port { get; set; }
        /// <summary>
        /// Password is a ProtectedString, while the other fields, including Port, are plain
        /// strings.
        /// </summary>
        ProtectedString Password { get; set; }

        #region Events
        event PropertyChangedEventHandler OnChanged;
        #endregion
    }
}
