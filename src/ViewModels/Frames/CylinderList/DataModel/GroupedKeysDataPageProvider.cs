/*
 * Turns a page of key groups from the grouped page service into flat list rows. Each group's
 * header row is followed by one row per key in that group. Paging is done entirely by the inner
 * service; this class only reshapes the data it returns.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using OnlineSOs.Entities;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;

namespace ViewModels.Frames.CylinderList.DataModel
{
    public class GroupedKeysDataPageProvider : IDataPageProvider<KeysArrangement>
    {
        private readonly IElementPageService<ElementsGrouping<IElectronicKey>, KeysArrangement> _groupedKeysPageService;
        private readonly IElementListItemConverter<IElectronicKey, IFilterableListBoxItem> _keyItemConverter;
        private readonly IElementListItemConverter<ElementsGrouping<IElectronicKey>, IFilterableListBoxItem> _groupItemConverter;

        public GroupedKeysDataPageProvider(
            IElementPageService<ElementsGrouping<IElectronicKey>, KeysArrangement> groupedKeysPageService,
            IElementListItemConverter<IElectronicKey, IFilterableListBoxItem> keyItemConverter,
            IElementListItemConverter<ElementsGrouping<IElectronicKey>, IFilterableListBoxItem> groupItemConverter)
        {
            _groupedKeysPageService = groupedKeysPageService;
            _keyItemConverter = keyItemConverter;
            _groupItemConverter = groupItemConverter;
        }


        public async Task<DataPage<IFilterableListBoxItem>> GetDataPageAsync(PageIndex pageIndex, int pageSize, KeysArrangement arrangement)
        {
            // The page index, page size and arrangement are forwarded unchanged.
            var keyGroups = await _groupedKeysPageService.GetDataPageAsync(pageIndex, pageSize, arrangement);

            List<IFilterableListBoxItem> allEntries = new List<IFilterableListBoxItem>();

            // For example, two groups holding 2 keys and 1 key give 5 entries: header, key, key,
            // header, key.
            foreach (ElementsGrouping<IElectronicKey> group in keyGroups.Data)
            {
                allEntries.Add(_groupItemConverter.Convert(group));

                foreach (var element in group.Elements)
                {
                    allEntries.Add(_keyItemConverter.Convert(element));
                }
            }

            // Total, TotalFiltered and PageIndex are copied from the inner page, so they describe
            // what the service returned rather than allEntries.Count.
            return new DataPage<IFilterableListBoxItem>(allEntries, keyGroups.Total, keyGroups.TotalFiltered, keyGroups.PageIndex);
        }
    }
}
