using Types.Entities.Systems;

namespace Commands.CmdParameters.Lists.CylinderList
{
    /// <summary>
    /// Returns the side types and count picked for new cylinders.
    /// </summary>
    public class CmdParamsCylinderSideTypesAndQtySelected
    {
        private CylinderSideType _SideTypeA;
        private CylinderSideType _SideTypeB;
        /// <summary>
        /// Defaults to zero if never set; the creating code must decide what a count of zero or
        /// less means.
        /// </summary>
        private int _CylinderQty;

        // ************************************************************************
        /// <summary>
        /// The leak functionality type to set to CSideA of new cylinder
        /// </summary>
        public CylinderSideType SideTypeA
        {
            get { return _SideTypeA; }
            set { _SideTypeA = value; }
        }

        /// <summary>
        /// The leak functionality type to set to CSideB of new cylinder
        /// </summary>
        public CylinderSideType SideTypeB
        {
            get { return _SideTypeB; }
            set { _SideTypeB = value; }
        }

        /// <summary>
        /// The qunatity of cylinders to create
        /// </summary>
        public int CylinderQty
        {
            get { return _CylinderQty; }
            set { _CylinderQty = value; }
        }
    }
}
