using Interfaces.ClassFactory;
using Interfaces.DataContainers.Specifics;
using Interfaces.DataContainers.SystemLoaders;
using Interfaces.Managers;
using Interfaces.Services;
using Managers.DataManager.DataContainers.SystemLoaders;

namespace Managers.DataManager.DataContainers.Specifics
{
    /// <summary>
    /// Holds the entity containers of one standard CLIQ system. A standard system is served by the
    /// same entity containers as a CLIQ Go system; the container type, its ID and its loader differ.
    /// </summary>
    public class StandardCLIQSystemDataContainer : CLIQGoSystemDataContainer, IStandardCLIQSystemDataContainer
    {
        public StandardCLIQSystemDataContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        protected override ISystemLoader CreateSystemLoader(IServiceManager serviceManager, IMessageManager messageManager, ISystemContext systemContext)
        {
            return new CLIQSystemStandardSystemLoader(serviceManager, messageManager, systemContext);
        }
    }
}
