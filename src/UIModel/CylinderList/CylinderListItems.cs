using System;
using System.Collections.Generic;
using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.UI.CylinderList;
using UIModel.Lists;

namespace UIModel.CylinderList
{
    /// <summary>
    /// Cylinder list rows; like the other list wrappers, the positions start at 1 and a row that is
    /// not there has position 0. Each side may be marked for programming when the predicate
    /// accepts its programming information; without a predicate no side may be marked.
    /// </summary>
    public class CylinderListItems : BaseListItems, ICylinderListItems
    {
        private readonly IClassFactory _ClassFactory;

        public CylinderListItems(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            Data = classFactory.General.Collections.GenerateDispatchingObservableCollection<ICylinderListItem>();
        }

        public IDispatchingObservableCollection<ICylinderListItem> Data { get; }

        public Predicate<object> CanMarkToProgramElements { get; set; }

        public ICylinderListItem AddCylinder(ICylinder cylinder)
        {
            var item = NewItem(cylinder);
            Data.Add(item);
            return item;
        }

        public IEnumerable<ICylinderListItem> AddCylinderRange(IEnumerable<ICylinder> cylinders)
        {
            var items = cylinders.Select(NewItem).ToList();
            Data.AddRange(items);
            return items;
        }

        public int FindItemPosition(ICylinderListItem cylinderListItem)
        {
            return Data.IndexOf(cylinderListItem) + 1;
        }

        public ICylinderListItem Get(int index)
        {
            return index < 1 || index > Data.Count ? null : Data[index - 1];
        }

        public void RemoveItem(int index)
        {
            Data.RemoveAt(index - 1);
        }

        public void RemoveItem(ICylinderListItem item)
        {
            Data.Remove(item);
        }

        /// <summary>
        /// The row of the cylinder with the same id in the same system, or null.
        /// </summary>
        public ICylinderListItem GetCylinderListItem(ICylinder cylinder)
        {
            return Data.FirstOrDefault(item => item.ID == cylinder.ID && item.System.ID == cylinder.Ref_IDSystem);
        }

        private ICylinderListItem NewItem(ICylinder cylinder)
        {
            return new CylinderListItem(_ClassFactory, cylinder)
            {
                CanMarkToProgramASide = CanMarkToProgram(cylinder.ASide),
                CanMarkToProgramBSide = CanMarkToProgram(cylinder.BSide)
            };
        }

        private bool CanMarkToProgram(ICylinderSide side)
        {
            return side != null && CanMarkToProgramElements != null && CanMarkToProgramElements(side.CLIQProgrammingInformation);
        }
    }
}
