using System;
using OnlineSOs.Entities.Lockchart;

namespace UIModel.Lockchart.UiItems
{
    public interface ILoadableLockchartAuthorizationItem : ILockchartAuthorizationItem, IDisposable
    {
        void Init();

        void LoadFromDto(LockchartAuthorizationItemDto dto);

        void Unload();
    }
}
