using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.General;
using Interfaces.Services;

namespace AdministrationServices.BrandingCodesServices
{
    /// <summary>
    /// Looks up branding codes through the branding codes entity container.
    /// </summary>
    public class BrandingCodesService : IBrandingCodesService
    {
        private readonly IBrandingCodesEntityContainer _EntityContainer;

        public BrandingCodesService(IClassFactory classFactory)
        {
            _EntityContainer = classFactory.Managers.DataManager().GetDataContainer<IBrandingCodesDataContainer>().GetEntityContainer<IBrandingCodesEntityContainer>();
        }

        public IBrandingCode GetBrandingCodeByCode(int code)
        {
            return _EntityContainer.GetBrandingCodeByCode(code);
        }
    }
}
