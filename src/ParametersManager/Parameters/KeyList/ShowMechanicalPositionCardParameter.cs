/*
 * Pairs an IMechanicalPosition with a UIBehaviour in one read-only parameter object, both set by
 * the single constructor and read through getters.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Systems;
using Types.General;
#endregion

namespace ParametersManager.Parameters.KeyList
{
    public class ShowMechanicalPositionCardParameter : BaseParameter
    {

        #region Properties

        public IMechanicalPosition MechanicalPosition { get { return _MechanicalPosition; } }
        public UIBehaviour Behaviour { get { return _Behaviour; } }



        private IMechanicalPosition _MechanicalPosition;
        private UIBehaviour _Behaviour;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores both arguments unchanged; a null position is carried through as null.
        /// </summary>
        public ShowMechanicalPositionCardParameter(IMechanicalPosition mechanicalPosition,  UIBehaviour behaviour)
        {
           _MechanicalPosition = mechanicalPosition;
           _Behaviour = behaviour;
           
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
