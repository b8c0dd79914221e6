using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.General;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's ResellersDispatcher.
    /// </summary>
    public class ResellersEntityContainer : TransceiverEntityContainer, IResellersEntityContainer
    {
        public ResellersEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IReseller GetResellerByID(int idReseller)
        {
            return Transceiver.ResellersDispatcher.GetResellerByID(idReseller);
        }

        public Task<int> SetResellerFieldAsync(int idReseller, int recordVersion, int idField, object oldValue, object newValue, string countryCode = "")
        {
            return Transceiver.ResellersDispatcher.SetResellerFieldAsync(idReseller, recordVersion, idField, oldValue, newValue, countryCode);
        }

        public Task CreateResellerAsync(IReseller reseller)
        {
            return Transceiver.ResellersDispatcher.CreateResellerAsync(reseller);
        }
    }
}
