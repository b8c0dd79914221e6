using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart
{
    public interface ILockchartTotalItemsProvider
    {
        Task<LockchartTotalItems> GetTotalItems();
    }
}
