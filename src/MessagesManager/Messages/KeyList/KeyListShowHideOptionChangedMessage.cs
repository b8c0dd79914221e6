/*
 * Reports one KeyListShowHideOption, carrying the system context, which option it is and its new
 * boolean value.
 */
#region Using directives

using Interfaces.Services;
using Interfaces.Managers;
using Types.KeyList;

#endregion

namespace MessagesManager.Messages.KeyList
{
    public class KeyListShowHideOptionChangedMessage : IMessageBase
    {
        #region Properties

        private ISystemContext _SystemContext;
        public ISystemContext SystemContext => _SystemContext;

        private KeyListShowHideOption _OptionType;
        public KeyListShowHideOption OptionType => _OptionType;

        private bool _NewValue;
        public bool NewValue => _NewValue;

        #endregion

        #region Construction

        /// <summary>
        /// One message covers a single option, so changing two options takes two messages; all
        /// three values are read-only after this constructor.
        /// </summary>
        public KeyListShowHideOptionChangedMessage(ISystemContext systemContext, KeyListShowHideOption optionType, bool newValue)
        {
            _SystemContext = systemContext;
            _OptionType = optionType;
            _NewValue = newValue;
        }

        #endregion
    }
}
