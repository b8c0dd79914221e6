/*
 * Carries a single boolean, NewValue, fixed at construction, for a change to lock chart accesses.
 */
using Interfaces.Managers;

namespace Messages.KeyAccesses
{
    public class LockchartChangingAccessesMessage : IMessageBase
    {
        private bool _NewValue;

        public LockchartChangingAccessesMessage(bool value)
        {
            _NewValue = value;
        }

        #region public properties

        public bool NewValue
        {
            get { return _NewValue; }
        }

        #endregion
    }
}
