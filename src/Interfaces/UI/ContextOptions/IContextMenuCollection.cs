/*
 * Holds the settable option collection that makes up a context menu.
 */
using Interfaces.Entities.Systems;

namespace Interfaces.UI.ContextOptions
{
    public interface IContextMenuCollection
    {
        IContextOptionCollection Items { get; set; }
    }
}
