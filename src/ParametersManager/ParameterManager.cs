using System.Collections.Generic;
using CustomExceptions.Parameters;
using Interfaces.Managers;

namespace ParametersManager
{
    /// <summary>
    /// Holds the parameters one part of the program hands another, one per signature. A parameter
    /// made without an ID has its type's full name as ID and no category, and that is how it is
    /// asked for by type.
    /// </summary>
    public class ParameterManager : IParameterManager
    {
        private readonly Dictionary<string, IBaseParameter> _parameters = new Dictionary<string, IBaseParameter>();

        /// <summary>
        /// A parameter of a signature already held replaces it.
        /// </summary>
        public void AddParameter(IBaseParameter Param)
        {
            _parameters[GetSignature(Param.Category, Param.ID)] = Param;
        }

        public T GetParameter<T>() where T : IBaseParameter
        {
            if (!_parameters.TryGetValue(GetSignature("", typeof(T).ToString()), out var parameter))
            {
                throw new ParameterNotStoredException("", typeof(T).ToString());
            }
            return (T)parameter;
        }

        public bool ExistsParameter<T>() where T : IBaseParameter =>
            _parameters.ContainsKey(GetSignature("", typeof(T).ToString()));

        public void DeleteParameter(IBaseParameter Param)
        {
            _parameters.Remove(GetSignature(Param.Category, Param.ID));
        }

        public string GetSignature(string category, string id) => category + "-" + id;
    }
}
