/*
 * Adapts a generic element-sorting arrangement into a KeysArrangement and forwards the page
 * request to the key page service.
 */
using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using Transceivers.Online.Dispatchers.PagedDataSource;

namespace ViewModels.Frames.CylinderList.DataModel
{
    public class KeysElementPageService : IElementPageService<IElectronicKey, ArrangementData<ElementSortingField>>
    {
        private readonly IElementPageService<IElectronicKey, KeysArrangement> _elementPageService;

        public KeysElementPageService(IElementPageService<IElectronicKey, KeysArrangement> elementPageService)
        {
            _elementPageService = elementPageService;
        }


        public Task<DataPage<IElectronicKey>> GetDataPageAsync(PageIndex pageIndex, int pageSize, ArrangementData<ElementSortingField> arrangementData)
        {
            // Only the element filter and sorting are copied; any other KeysArrangement members
            // keep their default values.
            KeysArrangement keysArrangement = new KeysArrangement
            {
                ElementsFilter = arrangementData.Filter,
                ElementsSorting = arrangementData.Sorting
            };

            // The inner task is returned directly without awaiting, so its results and exceptions
            // reach the caller through that task.
            return _elementPageService.GetDataPageAsync(pageIndex, pageSize, keysArrangement);
        }
    }
}
