using ParametersManager.Parameters.Base;
using Interfaces.Entities.Systems;
using Types.General;

namespace ParametersManager.Parameters.SystemCYMENEXGenerator
{
    /// <summary>
    /// Carries an CYMENEX generator and the UI mode for its card; both have setters, so a receiver may
    /// change them after creation.
    /// </summary>
    public class SystemCYMENEXGeneratorCardParameter : BaseParameter
    {
        #region Fields
        ISystemCYMENEXGenerator _SystemCYMENEXGenerator;
        UIBehaviour _Mode;
        #endregion

        #region Constructors
        public SystemCYMENEXGeneratorCardParameter(ISystemCYMENEXGenerator systemCYMENEXGenerator, UIBehaviour mode)
        {
            _SystemCYMENEXGenerator = systemCYMENEXGenerator;
            _Mode = mode;
        }
        #endregion

        #region Properties
        public ISystemCYMENEXGenerator SystemCYMENEXGenerator { get { return _SystemCYMENEXGenerator; } set { _SystemCYMENEXGenerator = value; } }
        public UIBehaviour Mode { get { return _Mode; } set { _Mode = value; } }
        #endregion
    }
}
