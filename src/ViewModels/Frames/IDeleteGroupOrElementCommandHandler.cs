using Optional;
using Types;

namespace ViewModels.Frames
{
    /// <summary>
    /// Points the delete command at the group or element that has the focus.
    /// </summary>
    public interface IDeleteGroupOrElementCommandHandler<TElement, TGroup>
    {
        void OnFocusedItemChanged(Option<Either<TGroup, TElement>> focusedItem);
    }
}
