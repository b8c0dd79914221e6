namespace ViewModels.Frames
{
    using Interfaces.UI.ContextOptions;
    using Interfaces.Services;
    using Optional;
    using Commands.Base;
    using Commands.KeyList;
    using Commands.CmdParameters.Lists.KeyList;
    using Types;
    using Types.Views;
    using Commands;
    using ViewModels.Frames.CylinderList;
    using ViewModels.Frames.KeyGroupList;

    /// <summary>
    /// Points the shared DeleteSelected context command at the focused key or key group.
    /// </summary>
    public class DeleteGroupOrKeyCommandHandler : IDeleteGroupOrElementCommandHandler<KeyList.KeyListItemViewModel, KeyGroupListItemViewModel>
    {
        private readonly CmdParamsDeleteSelectedKeys _cmdParamDeleteGroupOrKey;
        private readonly CmdDeleteSelectedKeys       _cmdDeleteGroupOrKey;

        private DeleteGroupOrKeyCommandHandler(CmdParamsDeleteSelectedKeys cmdParamDeleteGroupOrKey, CmdDeleteSelectedKeys cmdDeleteGroupOrKey)
        {
            _cmdParamDeleteGroupOrKey = cmdParamDeleteGroupOrKey;
            _cmdDeleteGroupOrKey      = cmdDeleteGroupOrKey;
        }

        /// <summary>
        /// Casts the shared DeleteSelected command and its parameter to their key-specific types,
        /// which throws if another kind is registered, and sets the system context on that shared
        /// parameter object.
        /// </summary>
        public static DeleteGroupOrKeyCommandHandler Create(IContextOptionCommandsService commandsService, ISystemContext systemContext)
        {
            var c = commandsService.GetContextOptionCommand(ContextOptionType.DeleteSelected);
            var cmd = (CmdDeleteSelectedKeys) c.Command;
            var param = (CmdParamsDeleteSelectedKeys) c.CommandParameter;
            param.SystemContext = systemContext;

            return new DeleteGroupOrKeyCommandHandler(param, cmd);
        }

        /// <summary>
        /// The parameter holds a group id, a key, or nothing. The command is refreshed afterwards
        /// so that its enabled state follows the new target.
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

            ((CmdBase) _cmdDeleteGroupOrKey).Refresh();
        }
    }
}
