/*
 * Base for most list interfaces here, exposing only a read-only integer list ID.
 */
namespace Interfaces.UI.Lists
{
    public interface IBaseListItems
    {
        int IDList { get; }
    }
}
