using Utilities;

namespace UIModel.Base
{
    /// <summary>
    /// Base of the bindable UI model items.
    /// </summary>
    public abstract class UIBase : PropertyChangedNotifierSource
    {
    }
}
