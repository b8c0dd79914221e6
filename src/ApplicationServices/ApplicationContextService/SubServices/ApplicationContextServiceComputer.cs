using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext.SubInterfaces;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the ID of this computer's setup options.
    /// </summary>
    public class ApplicationContextServiceComputer : IApplicationContextServiceComputer
    {
        public ApplicationContextServiceComputer(IClassFactory classFactory)
        {
        }

        public string IDComputer { get; set; }
    }
}
