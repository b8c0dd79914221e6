using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.Services
{
    public interface ILockchartService<TOffsets, TFragment>
    {
        Task<TFragment> GetItems(TOffsets offsets, Coordinates dataSize);
    }
}
