using Interfaces.ClassFactory;
using Interfaces.DataContainers.Specifics;

namespace Managers.DataManager.DataContainers.Specifics
{
    /// <summary>
    /// Holds the entity containers of one standard CLIQ system. A standard system is served by the
    /// same entity containers as a CLIQ Go system; only the container type and its ID differ.
    /// </summary>
    public class StandardCLIQSystemDataContainer : CLIQGoSystemDataContainer, IStandardCLIQSystemDataContainer
    {
        public StandardCLIQSystemDataContainer(IClassFactory classFactory) : base(classFactory)
        {
        }
    }
}
