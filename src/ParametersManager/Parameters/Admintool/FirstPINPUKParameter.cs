/*
 * Carries two IAAKey references, a master and a replacement, fixed at construction and exposed
 * read-only.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.General;
#endregion

namespace ParametersManager.Parameters.Admintool
{
    public class FirstPINPUKParameter : BaseParameter
    {

        #region Properties

        public IAAKey Master { get { return _Master; } }

        public IAAKey Replacement { get { return _Replacement; } }

        private IAAKey _Master;
        private IAAKey _Replacement;

        #endregion

        #region Constructors

        /// <summary>
        /// Argument order matters: master first, replacement second, since both share one type and
        /// a swapped call still compiles.
        /// </summary>
        public FirstPINPUKParameter(IAAKey master, IAAKey replacement)
        {
            _Master = master;
            _Replacement = replacement;
        }

        #endregion

        #region Private Helper Functions
        #endregion

    }

}
