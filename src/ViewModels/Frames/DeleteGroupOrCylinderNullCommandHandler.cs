/*
 * Empty delete handler for the cylinder list: every change of the focused cylinder or cylinder
 * group is accepted and ignored, so no delete command is ever updated.
 */
namespace ViewModels.Frames
{
    using Optional;
    using ViewModels.Frames.CylinderList;
    using ViewModels.Frames.KeyGroupList;
    using ViewModels.Frames.KeyList;
    using Types;

    public class DeleteGroupOrCylinderNullCommandHandler : IDeleteGroupOrElementCommandHandler<CylinderListItemViewModel, ICylinderGroupListItemViewModel>
    {
        public void OnFocusedItemChanged(Option<Either<ICylinderGroupListItemViewModel, CylinderListItemViewModel>> focusedItem)
        {
        }
    }
}
