/*
 * Message carrying a List<object> of items. The property has no setter, but it returns the
 * caller's own list, so adding or removing entries changes what every holder sees.
 */
using Interfaces.Managers;
using System.Collections.Generic;

namespace Messages.LoadOnDemand
{
    public class DeleteCylsFromReleatedLoadOnDemandMessage : IMessageBase
    {
        private List<object> _ItemsToRemove;
        public DeleteCylsFromReleatedLoadOnDemandMessage(List<object> itemsToRemove)
        {
            _ItemsToRemove = itemsToRemove;
        }

        public List<object> ItemsToRemove
        {
            get
            {
                return _ItemsToRemove;
            }
        }
    }
}
