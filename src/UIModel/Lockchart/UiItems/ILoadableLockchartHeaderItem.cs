using System;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.UiItems
{
    public interface ILoadableLockchartHeaderItem : ILockchartHeaderItem, IDisposable
    {
        void Init();

        void LoadFromDto(LockchartHeaderItemDto dto);

        void Unload();
    }
}
