using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Interfaces.Services.ApplicationContext.SubInterfaces;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the last PIN/PUK list read for C-keys.
    /// </summary>
    public class ApplicationContextServiceCKey : IApplicationContextServiceCKey
    {
        public ApplicationContextServiceCKey(IClassFactory classFactory)
        {
        }

        public IPinPukListResult PinPukListResult { get; set; }
    }
}
