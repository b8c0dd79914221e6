/*
 * Names the ViewType of a view to open. The value is fixed at construction and exposed through a
 * read-only property.
 */
using Types.Views;

using Interfaces.Managers;

namespace MessagesManager.Messages.ViewManager
{
    public class OpenViewMessage : IMessageBase
    {
        private ViewType _ViewType;

        public OpenViewMessage(ViewType viewType)
        {
            _ViewType = viewType;
        }

        #region public properties

        public ViewType ViewType
        {
            get { return _ViewType; }
        }

        #endregion
    }
}
