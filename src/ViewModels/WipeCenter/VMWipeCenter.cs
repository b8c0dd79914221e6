using Commands.WipeCenter;
using Interfaces.ClassFactory;
using ViewModels.Base;

namespace ViewModels.WipeCenter
{
    /// <summary>
    /// The wipe center: it offers to wipe the key or the cylinder in the programming device.
    /// </summary>
    public class VMWipeCenter : VMBase
    {
        public VMWipeCenter(IClassFactory classFactory)
        {
            CmdWipeKey = classFactory.Commands.ResolveCommand<CmdWipeKey>();
            CmdWipeCylinder = classFactory.Commands.ResolveCommand<CmdWipeCylinder>();
        }

        public CmdWipeKey CmdWipeKey { get; }

        public CmdWipeCylinder CmdWipeCylinder { get; }
    }
}
