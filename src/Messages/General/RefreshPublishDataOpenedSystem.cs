/*
 * All four values are set in the constructor and exposed through getter-only properties, so every
 * receiver of one instance reads the same data.
 */
using Interfaces.Managers;

namespace Messages.General
{
    /// <summary>
    /// Asks for published data to refresh for the opened system, identified by installation, system
    /// and CYMENEX.
    /// </summary>
    public class RefreshPublishDataOpenedSystem : IMessageBase
    {
        private int _IDInstallation;
        private int _IDSystem;
        private string _CYMENEX;
        private bool _ListRefreshNeeded;

        /// <summary>
        /// listRefreshNeeded defaults to false, so a caller passing only the three identifiers gets
        /// ListRefreshNeeded false. cymenex is stored as passed, without a null check, and the ids
        /// are not range-checked.
        /// </summary>
        public RefreshPublishDataOpenedSystem(int idInstallation, int idSystem, string cymenex,bool listRefreshNeeded = false)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _CYMENEX = cymenex;
            _ListRefreshNeeded = listRefreshNeeded;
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

        public bool ListRefreshNeeded
        {
            get
            {
                return _ListRefreshNeeded;
            }
        }
    }
}
