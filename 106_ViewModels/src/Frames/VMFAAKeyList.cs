using Interfaces.ClassFactory;
using LoadOnDemandControllers;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The AA key list frame: lists the AA keys its load-on-demand controller reads.
    /// </summary>
    public class VMFAAKeyList : VMLanguage
    {
        public VMFAAKeyList(IClassFactory classFactory)
        {
            List = new LoadOnDemandControllerAAKeys(classFactory);
            List.Initialize();
        }

        public LoadOnDemandControllerAAKeys List { get; }

        public override void Dispose()
        {
            List.Dispose();
            base.Dispose();
        }
    }
}
