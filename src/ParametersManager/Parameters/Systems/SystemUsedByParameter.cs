using ParametersManager.Parameters.Base;
using Interfaces.Entities.Systems;
using Types.General;

namespace ParametersManager.Parameters.Systems
{
    /// <summary>
    /// Built from either a system or an CYMENEX string; whichever constructor is used, the other
    /// property stays null.
    /// </summary>
    public class SystemUsedByParameter : BaseParameter
    {
        #region Fields
        ISystem _System;
        string _CYMENEX;
        #endregion

        #region Constructors

        public SystemUsedByParameter(ISystem system)
        {
            _System = system;
        }

        public SystemUsedByParameter(string cymenex)
        {
            _CYMENEX = cymenex;
        }

        #endregion

        #region Properties
        public ISystem System { get { return _System; } }
        public string CYMENEX { get { return _CYMENEX; } }
        #endregion
    }
}
