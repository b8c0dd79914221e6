using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.General;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's BrandingCodesDispatcher.
    /// </summary>
    public class BrandingCodesEntityContainer : TransceiverEntityContainer, IBrandingCodesEntityContainer
    {
        public BrandingCodesEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IBrandingCode GetBrandingCodeByCode(int code)
        {
            return Transceiver.BrandingCodesDispatcher.GetBrandingCodeByCode(code);
        }
    }
}
