/*
 * Requests publication of one system in an installation and reads an IPublishingRequestsSummary.
 */
using Interfaces.Entities.PublishingRequests;
using System.Threading.Tasks;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
    public interface IPublishingEntityContainer
    {
        Task PublishSystem(int idInstallation, int idSystem);

        IPublishingRequestsSummary GetPublishingRequestsSummary();

        void ClearData();
    }
}
