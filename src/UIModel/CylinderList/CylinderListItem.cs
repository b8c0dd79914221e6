using System.ComponentModel;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.UI.CylinderList;
using MessagesManager.Messages.CylinderList;
using Types.CylinderList;
using Types.Programming;
using Utilities;

namespace UIModel.CylinderList
{
    /// <summary>
    /// A cylinder row of the cylinder list: relays the cylinder's values, and each side marked or
    /// unmarked for programming is announced by message.
    /// </summary>
    public class CylinderListItem : PropertyChangedNotifierSource, ICylinderListItem
    {
        private readonly IClassFactory _ClassFactory;
        private readonly ICylinder _Cylinder;
        private bool _SideASelectedToProgram;
        private bool _SideBSelectedToProgram;
        private bool _CanMarkToProgramASide;
        private bool _CanMarkToProgramBSide;

        public CylinderListItem(IClassFactory classFactory, ICylinder cylinder)
        {
            _ClassFactory = classFactory;
            _Cylinder = cylinder;
            _Cylinder.OnChanged += OnSourceChanged;
        }

        public CylinderListItemType ItemType => CylinderListItemType.Cylinder;

        public object Item => _Cylinder;

        public ISystem System => _Cylinder.System;

        public int ID => _Cylinder.ID;

        public string Name => _Cylinder.Name;

        public string Marking => _Cylinder.Marking;

        public bool Broken => _Cylinder.Broken;

        public ICylinderSide ASide => _Cylinder.ASide;

        public ICylinderSide BSide => _Cylinder.BSide;

        public bool SideASelectedToProgram
        {
            get { return _SideASelectedToProgram; }
            set
            {
                if (value != _SideASelectedToProgram)
                {
                    _SideASelectedToProgram = value;
                    SendSelectedToProgram(ProgrammingCylinderSide.A, value);
                    Changed(nameof(SideASelectedToProgram));
                }
            }
        }

        public bool SideBSelectedToProgram
        {
            get { return _SideBSelectedToProgram; }
            set
            {
                if (value != _SideBSelectedToProgram)
                {
                    _SideBSelectedToProgram = value;
                    SendSelectedToProgram(ProgrammingCylinderSide.B, value);
                    Changed(nameof(SideBSelectedToProgram));
                }
            }
        }

        public bool CanMarkToProgramASide
        {
            get { return _CanMarkToProgramASide; }
            set { _CanMarkToProgramASide = value; Changed(nameof(CanMarkToProgramASide)); }
        }

        public bool CanMarkToProgramBSide
        {
            get { return _CanMarkToProgramBSide; }
            set { _CanMarkToProgramBSide = value; Changed(nameof(CanMarkToProgramBSide)); }
        }

        private void SendSelectedToProgram(ProgrammingCylinderSide side, bool isMarked)
        {
            _ClassFactory.Managers.MessageManager().Send(new CylinderSelectedToProgramMessage
            {
                CylinderId = ID,
                Side = new SideSelectedToProgram { Side = side, IsMarked = isMarked }
            });
        }

        private void OnSourceChanged(object sender, PropertyChangedEventArgs e)
        {
            // The cylinder's property names match this row's, so they are passed on as they are.
            Changed(e.PropertyName);
            Changed(nameof(Item));
        }
    }
}
