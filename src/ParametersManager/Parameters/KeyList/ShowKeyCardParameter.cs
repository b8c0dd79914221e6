/*
 * Pairs an IElectronicKey with a UIBehaviour in one read-only parameter object, both set by the
 * single constructor.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Systems;
using Types.General;
#endregion

namespace ParametersManager.Parameters.KeyList
{
    public class ShowKeyCardParameter : BaseParameter
    {

        #region Properties

        public IElectronicKey ElectronicKey { get { return _ElectronicKey; } }
        public UIBehaviour Behaviour { get { return _Behaviour; } }



        private IElectronicKey _ElectronicKey;
        private UIBehaviour _Behaviour;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores both arguments unchanged; a null key is carried through as null.
        /// </summary>
        public ShowKeyCardParameter(IElectronicKey electronicKey,  UIBehaviour behaviour)
        {
           _ElectronicKey = electronicKey;
           _Behaviour = behaviour;
           
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
