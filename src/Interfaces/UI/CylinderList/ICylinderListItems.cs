/*
 * A cylinder list whose rows sit in a dispatching observable collection. Cylinders are added
 * singly or as a range, which returns the new rows. Rows are found, fetched or removed by index or
 * by row, and a settable predicate over object governs marking to program.
 */
using System;
using System.Collections.Generic;
using Interfaces.Collections;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.UI.Lists;
using Types.CylinderList;

namespace Interfaces.UI.CylinderList
{
    public interface ICylinderListItems : IBaseListItems
    {
        IDispatchingObservableCollection<ICylinderListItem> Data { get; }

        ICylinderListItem AddCylinder(ICylinder cylinder);

        IEnumerable<ICylinderListItem> AddCylinderRange(IEnumerable<ICylinder> cylinders);

        int FindItemPosition(ICylinderListItem cylinderListItem);

        ICylinderListItem Get(int index);

        void RemoveItem(int index);

        void RemoveItem(ICylinderListItem item);

        ICylinderListItem GetCylinderListItem(ICylinder cylinder);

        Predicate<object> CanMarkToProgramElements { get; set; }
    }
}
