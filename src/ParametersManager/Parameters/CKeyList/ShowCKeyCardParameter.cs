/*
 * Pairs an ICKey with a UIBehaviour in one read-only parameter object, both set by the
 * constructor.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Systems;
using Types.General;
#endregion

namespace ParametersManager.Parameters.CKeyList
{
    public class ShowCKeyCardParameter : BaseParameter
    {

        #region Properties

        public ICKey CKey { get { return _CKey; } }
        public UIBehaviour Behaviour { get { return _Behaviour; } }



        private ICKey _CKey;
        private UIBehaviour _Behaviour;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores both arguments unchanged; nothing checks the key for null.
        /// </summary>
        public ShowCKeyCardParameter(ICKey cKey,  UIBehaviour behaviour)
        {
           _CKey = cKey;
           _Behaviour = behaviour;
           
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
