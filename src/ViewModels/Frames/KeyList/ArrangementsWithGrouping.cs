using OnlineSOs.Messages.ElectronicKeys;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;

namespace ViewModels.Frames.KeyList
{
    public class KeyArrangementWithGrouping : ArrangementWithGrouping<KeysArrangement>
    {
    }

    public class CylinderArrangementWithGrouping : ArrangementWithGrouping<CylinderArrangement>
    {
    }
}
