using System.ComponentModel;
using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Interfaces.Services.ApplicationContext.SubInterfaces;
using Utilities;

namespace ApplicationServices.ApplicationContextService.SubServices
{
    /// <summary>
    /// Holds the last PIN/PUK list read for AA keys.
    /// </summary>
    public class ApplicationContextServiceAAKey : PropertyChangedNotifierSource, IApplicationContextServiceAAKey
    {
        private IPinPukListResult _PinPukListResult;

        public ApplicationContextServiceAAKey(IClassFactory classFactory)
        {
        }

        public IPinPukListResult PinPukListResult
        {
            get { return _PinPukListResult; }
            set { _PinPukListResult = value; Changed("PinPukListResult"); }
        }

        event PropertyChangedEventHandler IApplicationContextServiceAAKey.OnChanged
        {
            add { base.PropertyChanged += value; }
            remove { base.PropertyChanged -= value; }
        }
    }
}
