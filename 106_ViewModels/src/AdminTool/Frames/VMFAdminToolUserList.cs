using Interfaces.ClassFactory;
using ViewModels.Base;
using ViewModels.Frames;

namespace ViewModels.AdminTool.Frames
{
    /// <summary>
    /// The user list of the administration tool: the users list of the installation.
    /// </summary>
    public class VMFAdminToolUserList : VMLanguage
    {
        public VMFAdminToolUserList(IClassFactory classFactory)
        {
            Users = new VMFUserList(classFactory);
        }

        public VMFUserList Users { get; }

        public override void Dispose()
        {
            Users.Dispose();
            base.Dispose();
        }
    }
}
