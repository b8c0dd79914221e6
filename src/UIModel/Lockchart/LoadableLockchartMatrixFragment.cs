using System;
using System.Collections.Generic;
using System.Linq;
using OnlineSOs.Entities.Lockchart;
using UIModel.Lockchart.Loaders;
using UIModel.Lockchart.UiItems;

namespace UIModel.Lockchart
{
    /// <summary>
    /// The UI items of one window of the lockchart: a fixed number of header items on each axis
    /// and the cells between them, filled by the loaders. Unload and Dispose change Id, so loads
    /// still under way for an earlier request are dropped.
    /// </summary>
    public class LoadableLockchartMatrixFragment : ILoadableLockchartMatrixFragment<LockchartMatrixFragmentDto>
    {
        private readonly IReadOnlyList<ILoadableLockchartHeaderItem> _horizontalHeaderItems;
        private readonly IReadOnlyList<ILoadableLockchartHeaderItem> _verticalHeaderItems;
        private readonly ILoadableLockchartAuthorizationItem[][] _authorizations;

        public LoadableLockchartMatrixFragment(int horizontalCount, int verticalCount, ILoadableLockchartItemFactory itemFactory)
        {
            _horizontalHeaderItems = Enumerable.Range(0, horizontalCount).Select(_ => itemFactory.CreateHeaderItem()).ToList();
            _verticalHeaderItems = Enumerable.Range(0, verticalCount).Select(_ => itemFactory.CreateHeaderItem()).ToList();
            _authorizations = Enumerable.Range(0, horizontalCount)
                .Select(_ => Enumerable.Range(0, verticalCount).Select(__ => itemFactory.CreateAuthorizationItem()).ToArray())
                .ToArray();
        }

        public long Id { get; private set; }

        public IReadOnlyList<ILockchartHeaderItem> HorizontalHeaderItems => _horizontalHeaderItems;

        public IReadOnlyList<ILockchartHeaderItem> VerticalHeaderItems => _verticalHeaderItems;

        public ILockchartAuthorizationItem GetAuthorization(int x, int y) => _authorizations[x][y];

        public void Init()
        {
            ForEachItem(h => h.Init(), a => a.Init());
        }

        /// <summary>
        /// Puts the source cells sourceFrom..sourceTo, with their headers, at targetOffset; cells
        /// that fall outside this fragment are skipped.
        /// </summary>
        public void Load(LockchartMatrixFragmentDto source, Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset, long id)
        {
            if (id != Id)
            {
                return;
            }
            for (var x = sourceFrom.X; x <= sourceTo.X; x++)
            {
                var targetX = targetOffset.X + x - sourceFrom.X;
                if (targetX < 0 || targetX >= _horizontalHeaderItems.Count || x >= source.HorizontalHeaderItems.Count)
                {
                    continue;
                }
                _horizontalHeaderItems[targetX].LoadFromDto(source.HorizontalHeaderItems[x]);
                for (var y = sourceFrom.Y; y <= sourceTo.Y; y++)
                {
                    var targetY = targetOffset.Y + y - sourceFrom.Y;
                    if (targetY < 0 || targetY >= _verticalHeaderItems.Count || y >= source.VerticalHeaderItems.Count)
                    {
                        continue;
                    }
                    _authorizations[targetX][targetY].LoadFromDto(source.Authorizations.Get(x, y));
                }
            }
            for (var y = sourceFrom.Y; y <= sourceTo.Y; y++)
            {
                var targetY = targetOffset.Y + y - sourceFrom.Y;
                if (targetY >= 0 && targetY < _verticalHeaderItems.Count && y < source.VerticalHeaderItems.Count)
                {
                    _verticalHeaderItems[targetY].LoadFromDto(source.VerticalHeaderItems[y]);
                }
            }
        }

        public void Unload()
        {
            Id++;
            ForEachItem(h => h.Unload(), a => a.Unload());
        }

        public void Dispose()
        {
            Id++;
            ForEachItem(h => h.Dispose(), a => a.Dispose());
        }

        private void ForEachItem(Action<ILoadableLockchartHeaderItem> headerAction, Action<ILoadableLockchartAuthorizationItem> authorizationAction)
        {
            foreach (var header in _horizontalHeaderItems.Concat(_verticalHeaderItems))
            {
                headerAction(header);
            }
            foreach (var authorization in _authorizations.SelectMany(column => column))
            {
                authorizationAction(authorization);
            }
        }
    }
}
