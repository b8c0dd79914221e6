/*
 * Bundles an IAAKey with a UIBehaviour value so the two travel together as one parameter object;
 * both are set once in the constructor and only read afterwards.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.General;
using Types.General;
#endregion

namespace ParametersManager.Parameters.AAKeyList
{
    public class ShowAAKeyCardParameter : BaseParameter
    {

        #region Properties

        public IAAKey AAKey { get { return _AAKey; } }
        public UIBehaviour Behaviour { get { return _Behaviour; } }



        private IAAKey _AAKey;
        private UIBehaviour _Behaviour;

        #endregion

        #region Constructors

        /// <summary>
        /// Keeps the reference it is given, so a null key is carried through unchanged.
        /// </summary>
        public ShowAAKeyCardParameter(IAAKey aaKey,  UIBehaviour behaviour)
        {
           _AAKey = aaKey;
           _Behaviour = behaviour;
           
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
