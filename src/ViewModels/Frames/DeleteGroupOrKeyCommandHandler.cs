/*
 * Keeps the shared DeleteSelected and ReprogramKey context commands pointed at whatever the
 * grouping screen has focused. Create fetches both commands from the context option service once.
 * After that, each focus change rewrites their parameter objects and refreshes the commands, so
 * their can-execute state follows the new target.
 */
namespace ViewModels.Frames
{
    using Interfaces.UI.ContextOptions;
    using Interfaces.Services;
    using Optional;
    using Commands.Base;
    using Commands.KeyList;
    using Commands.CmdParameters.Lists.KeyList;
    using Commands.CmdParameters.Programming;
    using Types;
    using Types.Views;
    using Commands;
    using ViewModels.Frames.CylinderList;
    using ViewModels.Frames.KeyGroupList;

    /// <summary>
    /// Points the shared DeleteSelected context command at the focused key or key group, and the
    /// ReprogramKey one, which the key card shares, at the focused key.
    /// </summary>
    public class DeleteGroupOrKeyCommandHandler : IDeleteGroupOrElementCommandHandler<KeyList.KeyListItemViewModel, KeyGroupListItemViewModel>
    {
        /// <summary>
        /// Parameter object of the shared DeleteSelected context command; it is changed in place,
        /// so every holder of that command sees the current target.
        /// </summary>
        private readonly CmdParamsDeleteSelectedKeys _cmdParamDeleteGroupOrKey;
        private readonly CmdDeleteSelectedKeys       _cmdDeleteGroupOrKey;
        /// <summary>
        /// May be null; OnFocusedItemChanged checks for this before use.
        /// </summary>
        private readonly IContextOptionCommand       _reprogramKey;

        private DeleteGroupOrKeyCommandHandler(CmdParamsDeleteSelectedKeys cmdParamDeleteGroupOrKey, CmdDeleteSelectedKeys cmdDeleteGroupOrKey, IContextOptionCommand reprogramKey)
        {
            _cmdParamDeleteGroupOrKey = cmdParamDeleteGroupOrKey;
            _cmdDeleteGroupOrKey      = cmdDeleteGroupOrKey;
            _reprogramKey             = reprogramKey;
        }

        public static DeleteGroupOrKeyCommandHandler Create(IContextOptionCommandsService commandsService, ISystemContext systemContext)
        {
            var deleteSelected = commandsService.GetContextOptionCommand(ContextOptionType.DeleteSelected);
            // Both casts throw InvalidCastException if the registered DeleteSelected command or
            // its parameter is not the key variant.
            var cmd = (CmdDeleteSelectedKeys) deleteSelected.Command;
            var param = (CmdParamsDeleteSelectedKeys) deleteSelected.CommandParameter;
            param.SystemContext = systemContext;

            return new DeleteGroupOrKeyCommandHandler(param, cmd, commandsService.GetContextOptionCommand(ContextOptionType.ReprogramKey));
        }

        /// <summary>
        /// A focused group sets the delete target to the group id, a focused key sets it to the
        /// key's programming key, and no focus clears it.
        /// </summary>
        public void OnFocusedItemChanged(Option<Either<KeyGroupListItemViewModel, KeyList.KeyListItemViewModel>> focusedItem)
        {
            focusedItem.Match(
                e => {
                    e.Match(
                        g => _cmdParamDeleteGroupOrKey.SetKeyGroup(g.Id),
                        k => _cmdParamDeleteGroupOrKey.SetKey(k.ProgrammingElectronicKey)
                    );
                },
                ()  => _cmdParamDeleteGroupOrKey.SetNone()
            );

            // Refreshed after the parameter update so the command's can-execute is evaluated
            // against the new target.
            _cmdDeleteGroupOrKey.Refresh();

            if (_reprogramKey != null)
            {
                ((CmdParamsReprogramElement) _reprogramKey.CommandParameter).Item = focusedItem.Match(e => e.Match(g => null, k => k.Key), () => null);
                ((CmdBase) _reprogramKey.Command).Refresh();
            }
        }
    }
}
