/*
 * Declares one action that switches a KeyListShowHideOption on or off.
 */
using Types.KeyList;

namespace Interfaces.Actions.SystemActions
{
    public interface IKeyListActions
    {
        void ChangeShowHideOption(KeyListShowHideOption optionType, bool enabled);
    }
}
