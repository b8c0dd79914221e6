using Commands.AdminTool;
using Commands.CmdParameters.AdminTool;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Managers;
using Types.Entities.Users;
using Types.Views;
using ViewModels.Base;
using ViewModels.Frames;

namespace ViewModels.AdminTool.Frames
{
    /// <summary>
    /// The user list of the administration tool: the users list of the installation, where a new
    /// administrator of the installation is created (also from the list's context menu) and the
    /// selected user edited in the administrator's card (the list's card parameter names the
    /// selected user).
    /// </summary>
    public class VMFAdminToolUserList : VMLanguage
    {
        private readonly ListContextMenuCommands _contextMenu;

        public VMFAdminToolUserList(IClassFactory classFactory)
        {
            Users = new VMFUserList(classFactory);
            CmdShowEditAdminUserCard = classFactory.Commands.ResolveCommand<CmdShowEditAdminUserCard>();
            var showNewAdminUserCard = classFactory.Commands.ResolveCommand<CmdShowNewAdminUserCard>();
            CmdShowNewAdminUserCard = classFactory.Commands.ResolveRelayCommand(parameter => true, parameter =>
            {
                IUser user = classFactory.Entities.GenerateEntity<IUser>();
                showNewAdminUserCard.Execute(new CmdParamsCreateUserAdminTool { User = user, UserType = UserType.Administrator, IDInstallation = Users.List.IDInstallation });
            });
            _contextMenu = new ListContextMenuCommands(classFactory, FrameType.AdminToolUserList).Offer(ContextOptionType.New, CmdShowNewAdminUserCard);
        }

        public VMFUserList Users { get; }

        public IRelayCommand CmdShowNewAdminUserCard { get; }

        public CmdShowEditAdminUserCard CmdShowEditAdminUserCard { get; }

        public override void Dispose()
        {
            Users.Dispose();
            _contextMenu.Dispose();
            base.Dispose();
        }
    }
}
