using Interfaces.ClassFactory;
using LoadOnDemandControllers;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The installation list frame: lists the installations its load-on-demand controller reads.
    /// </summary>
    public class VMFInstallationList : VMLanguage
    {
        public VMFInstallationList(IClassFactory classFactory)
        {
            List = new LoadOnDemandControllerInstallations(classFactory);
            List.Initialize();
        }

        public LoadOnDemandControllerInstallations List { get; }

        public override void Dispose()
        {
            List.Dispose();
            base.Dispose();
        }
    }
}
