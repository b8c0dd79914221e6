/*
 * Records two CylinderSideType values, A and B, together with a cylinder quantity, all set by the
 * single constructor and read-only afterwards.
 */
#region Using
using ParametersManager.Parameters.Base;
using Types.Entities.Systems;
#endregion

namespace ParametersManager.Parameters.CylinderList
{
    public class CylinderSideTypesAndCylinderQtySelectedParameter : BaseParameter
    {

        #region Properties

        public CylinderSideType SideTypeA { get { return _SideTypeA; } }
        public CylinderSideType SideTypeB { get { return _SideTypeB; } }
        public int CylinderQty
        {
            get
            {
                return _CylinderQty;
            }
        }
        
        
        private CylinderSideType _SideTypeA;
        private CylinderSideType _SideTypeB;
        private int _CylinderQty;
        #endregion

        #region Constructors
        /// <summary>
        /// The quantity is stored as given, so this class does not reject zero or negative counts.
        /// </summary>
        public CylinderSideTypesAndCylinderQtySelectedParameter(CylinderSideType sideTypeA, CylinderSideType sideTypeB, int cylinderQty)
        {
            _SideTypeA = sideTypeA;
            _SideTypeB = sideTypeB;
            _CylinderQty = cylinderQty;

        }
        #endregion

        #region Private Helper Functions
        #endregion

    }

}
