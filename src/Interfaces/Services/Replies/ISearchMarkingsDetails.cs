/*
 * Describes one hit within a markings search: the marking text and the type of element it was
 * found on.
 */
using Types.Systems;

namespace Interfaces.Services.Replies
{
    public interface ISearchMarkingsDetails
    {
        string Marking { get; set; }

        SearchMarkingsResultElementType ElementType { get; set; }
    }
}
