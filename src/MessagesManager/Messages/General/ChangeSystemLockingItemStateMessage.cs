/*
 * Pairs an integer system id with a SystemLockingType; the constructor sets both, and public
 * setters let them change afterwards.
 */
using Interfaces.Managers;
using Types.Entities.Misc;

namespace MessagesManager.Messages.General
{
    public class ChangeSystemLockingItemStateMessage : IMessageBase
    {
        #region"Variables globales"
        /// <summary>
        /// Any int is accepted, zero and negative values included, since neither the constructor
        /// nor the setter checks it.
        /// </summary>
        private int _IDSystem;
    	private SystemLockingType _SystemLockingType;
        #endregion
        #region"Constructor"
        public ChangeSystemLockingItemStateMessage(int idSystem, SystemLockingType systemLockingType)
        {
            this._IDSystem=idSystem;
            this._SystemLockingType = systemLockingType;
        }
        #endregion
        #region"Propiedades"
        public int IDSystem
        {
            get { return _IDSystem; }
            set { _IDSystem = value; }
        }
	    public SystemLockingType SystemLockingType
        {
            get { return _SystemLockingType; }
            set { _SystemLockingType = value; }
        }
        #endregion
    }
}
