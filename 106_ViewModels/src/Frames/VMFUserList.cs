using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using LoadOnDemandControllers;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The user list frame: lists the users its load-on-demand controller reads.
    /// </summary>
    public class VMFUserList : VMLanguage
    {
        public VMFUserList(IClassFactory classFactory)
        {
            // The users are those of the installation the user works in.
            var context = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>();
            List = new LoadOnDemandControllerUsers(classFactory) { IDInstallation = context.Installation.CurrentInstallation.ID };
            List.Initialize();
        }

        public LoadOnDemandControllerUsers List { get; }

        public override void Dispose()
        {
            List.Dispose();
            base.Dispose();
        }
    }
}
