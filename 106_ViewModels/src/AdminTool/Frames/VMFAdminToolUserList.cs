using Commands.AdminTool;
using Commands.CmdParameters.AdminTool;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Managers;
using Types.Entities.Users;
using ViewModels.Base;
using ViewModels.Frames;

namespace ViewModels.AdminTool.Frames
{
    /// <summary>
    /// The user list of the administration tool: the users list of the installation, where a new
    /// administrator of the installation is created and the selected user edited in the
    /// administrator's card (the list's card parameter names the selected user).
    /// </summary>
    public class VMFAdminToolUserList : VMLanguage
    {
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
        }

        public VMFUserList Users { get; }

        public IRelayCommand CmdShowNewAdminUserCard { get; }

        public CmdShowEditAdminUserCard CmdShowEditAdminUserCard { get; }

        public override void Dispose()
        {
            Users.Dispose();
            base.Dispose();
        }
    }
}
