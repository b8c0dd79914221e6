using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using LoadOnDemandControllers;
using Types.Entities.Users;
using ViewModels.Base;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// The bootloader list frame: the wall and mobile bootloader nodes with their bootloaders, as
    /// the load-on-demand controller reads them; only an administrator may create bootloaders.
    /// </summary>
    public class VMFBootloaderList : VMLanguage
    {
        public VMFBootloaderList(IClassFactory classFactory)
        {
            var user = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().User.AuthenticatedUser;
            List = new LoadOnDemandControllerBootloaders(classFactory, user != null && user.UserType.IsAdmin());
            List.Initialize();
        }

        public LoadOnDemandControllerBootloaders List { get; }

        public override void Dispose()
        {
            List.Dispose();
            base.Dispose();
        }
    }
}
