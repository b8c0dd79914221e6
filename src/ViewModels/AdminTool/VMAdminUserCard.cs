using Commands.AdminTool;
using Commands.CmdParameters.UserList;
using Interfaces.ClassFactory;
using Interfaces.Entities.Installation;
using Interfaces.Managers;
using ParametersManager.Parameters.UserList;
using Types.General;
using ViewModels.Base;

namespace ViewModels.AdminTool
{
    /// <summary>
    /// View model of the card of an administrator user, shown and edited, and of the signed-in
    /// user's own card, only shown: a new administrator takes the type and installation its opener
    /// hands, a user that exists is shown or edited in a copy.
    /// </summary>
    public class VMAdminUserCard : VMBase
    {
        public VMAdminUserCard(IClassFactory classFactory)
        {
            IParameterManager parameters = classFactory.Managers.ParameterManager();
            CmdUpdateAdminUserAndCloseCard = classFactory.Commands.ResolveCommand<CmdUpdateAdminUserAndCloseCard>();
            if (!parameters.ExistsParameter<ShowUserCardParameter>())
            {
                return;
            }

            var parameter = parameters.GetParameter<ShowUserCardParameter>();
            IUser user = parameter.Mode == UIBehaviour.Add ? parameter.User : parameter.User.Clone();
            if (parameter.Mode == UIBehaviour.Add)
            {
                user.UserType = parameter.UserType;
                user.Ref_IDInstallation = parameters.GetParameter<ChangeInstallationUserCardParameter>().IDInstallation;
            }

            CmdParamsUpdateAdminUser = new CmdParamsUpdateUser { User = user, UserSource = parameter.User, Mode = parameter.Mode };
        }

        public IUser User => CmdParamsUpdateAdminUser?.User;

        public CmdUpdateAdminUserAndCloseCard CmdUpdateAdminUserAndCloseCard { get; }

        public CmdParamsUpdateUser CmdParamsUpdateAdminUser { get; }
    }
}
