/*
 * Hands out dialog services by resolving each requested dialog interface from the IoC container.
 * Every Generate method is a single Resolve call with no parameters, so which concrete dialog is
 * returned, and whether it is shared between calls, is decided entirely by the container's
 * registrations.
 */
using Interfaces.ClassFactory.Parts;
using Interfaces.Dialogs;
using IoCContainer;
using Interfaces.IO;

namespace Heimdal.ClassFactories.Parts
{
    public class ClassFactoryDialogs : IClassFactoryDialogs
	{
        public IMessageDialog GenerateMessageDialog()
        {
            return IoC.Resolve<IMessageDialog>();
        }

        public IConfirmOperationDialog GenerateConfirmOperationDialog()
        {
            return IoC.Resolve<IConfirmOperationDialog>();
        }

        public ISaveDialog GenerateSaveDialog()
        {
            return IoC.Resolve<ISaveDialog>();
        }

	    public IFolderDialog GenerateFolderDialog()
	    {
		    return IoC.Resolve<IFolderDialog>();
	    }

        public IBusyDialog GenerateBusyDialog()
        {
            return IoC.Resolve<IBusyDialog>();
        }

        public IEditConflictDialog GenerateEditConflictDialog()
        {
            return IoC.Resolve<IEditConflictDialog>();
        }
	}
}
