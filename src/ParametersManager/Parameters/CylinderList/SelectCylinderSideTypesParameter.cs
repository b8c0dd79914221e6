/*
 * Carries side types A and B, a flag for whether a quantity is shown, and the quantity itself.
 * Three constructors decide how the flag and quantity are set, and each of them overwrites the
 * field initializers.
 */
#region Using
using ParametersManager.Parameters.Base;
using Types.Entities.Systems;
#endregion

namespace ParametersManager.Parameters.CylinderList
{
    public class SelectCylinderSideTypesParameter : BaseParameter
    {

        #region Properties

        public CylinderSideType SideTypeA { get { return _SideTypeA; } }
        public CylinderSideType SideTypeB { get { return _SideTypeB; } }
        public bool ShowQty
        {
            get
            {
                return _ShowQty;
            }
        }
        public int Qty
        {
            get
            {
                return _Qty;
            }
        }
        
        private CylinderSideType _SideTypeA;
        private CylinderSideType _SideTypeB;
        /// <summary>
        /// These initializers never survive construction, because every constructor below assigns
        /// both fields again.
        /// </summary>
        private bool _ShowQty = true;
        private int _Qty = 1;
        #endregion

        #region Constructors
        /// <summary>
        /// The two-argument form hides the quantity: ShowQty becomes false and Qty 0, not the
        /// initializer values of true and 1.
        /// </summary>
        public SelectCylinderSideTypesParameter(CylinderSideType sideTypeA, CylinderSideType sideTypeB)
        {
            _SideTypeA = sideTypeA;
            _SideTypeB = sideTypeB;
            _ShowQty = false;
            _Qty = 0;

        }

        /// <summary>
        /// The caller picks the flag while Qty is fixed at 1, so passing (a, b, true) shows a
        /// quantity that starts at 1.
        /// </summary>
        public SelectCylinderSideTypesParameter(CylinderSideType sideTypeA, CylinderSideType sideTypeB,bool showQty)
        {
            _SideTypeA = sideTypeA;
            _SideTypeB = sideTypeB;
            _ShowQty = showQty;
            _Qty = 1;
        }
        /// <summary>
        /// Sets the flag and the quantity explicitly; qty is not checked against the flag.
        /// </summary>
        public SelectCylinderSideTypesParameter(CylinderSideType sideTypeA, CylinderSideType sideTypeB, bool showQty,int qty)
        {
            _SideTypeA = sideTypeA;
            _SideTypeB = sideTypeB;
            _ShowQty = showQty;
            _Qty = qty;
        }
        #endregion

        #region Private Helper Functions
        #endregion

    }

}
