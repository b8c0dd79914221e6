/*
 * Pairs an IKeyGroup with a UIBehaviour in one read-only parameter object, both set by the single
 * constructor.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.Systems;
using Types.General;
#endregion

namespace ParametersManager.Parameters.KeyList
{
    public class ShowKeyGroupCardParameter : BaseParameter
    {

        #region Properties

        public IKeyGroup KeyGroup { get { return _KeyGroup; } }
        public UIBehaviour Behaviour { get { return _Behaviour; } }



        private IKeyGroup _KeyGroup;
        private UIBehaviour _Behaviour;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores both arguments unchanged; a null group is carried through as null.
        /// </summary>
        public ShowKeyGroupCardParameter(IKeyGroup keyGroup,  UIBehaviour behaviour)
        {
           _KeyGroup = keyGroup;
           _Behaviour = behaviour;
           
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
