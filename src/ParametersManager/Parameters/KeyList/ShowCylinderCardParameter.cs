/*
 * Pairs an ICylinder with a UIBehaviour in one read-only parameter object, both set by the single
 * constructor.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Systems;
using Types.General;
using Interfaces.Entities.Systems.Cylinders;
#endregion

namespace ParametersManager.Parameters.KeyList
{
    public class ShowCylinderCardParameter : BaseParameter
    {

        #region Properties

        public ICylinder Cylinder { get { return _Cylinder; } }
        public UIBehaviour Behaviour { get { return _Behaviour; } }



        private ICylinder _Cylinder;
        private UIBehaviour _Behaviour;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores both arguments unchanged; a null cylinder is carried through as null.
        /// </summary>
        public ShowCylinderCardParameter(ICylinder cylinder,  UIBehaviour behaviour)
        {
           _Cylinder = cylinder;
           _Behaviour = behaviour;
           
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
