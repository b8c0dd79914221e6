using Interfaces.ClassFactory;

namespace ContextOptionService
{
    /// <summary>
    /// The common base of the context menu and fast buttons services.
    /// </summary>
    public abstract class ContextOptionService
    {
        protected ContextOptionService(IClassFactory classFactory)
        {
        }
    }
}
