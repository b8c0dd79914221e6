/*
 * Each value is set once in the constructor and read through getter-only properties, so the
 * message cannot change after it is built. Unlike RefreshPublishDataOpenedSystem, it carries no
 * list-refresh flag.
 */
using Interfaces.Managers;

namespace Messages.General
{
    /// <summary>
    /// Asks for published data to refresh for a system, identified by installation, system and CYMENEX.
    /// </summary>
    public class RefreshPublishDataSystem : IMessageBase
    {
        private int _IDInstallation;
        private int _IDSystem;
        /// <summary>
        /// Stored as passed; a null or empty string is not rejected here.
        /// </summary>
        private string _CYMENEX;

        public RefreshPublishDataSystem(int idInstallation, int idSystem, string cymenex)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _CYMENEX = cymenex;
        }
        public int IDInstallation
        {
            get
            {
                return _IDInstallation;
            }
        }

        public int IDSystem
        {
            get
            {
                return _IDSystem;
            }
        }

        public string CYMENEX
        {
            get
            {
                return _CYMENEX;
            }
        }
    }
}
