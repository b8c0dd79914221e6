using System;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interfaz for a ParameterManager.
    /// </summary>
    public interface IParameterManager
    {
        /// <summary>
        /// Adds new parameter to Hollywood Framework.
        /// </summary>
        /// <param name="Param">Parameter to add</param>
        void AddParameter(IBaseParameter Param);


        /// <summary>
        /// Gets the parameter.
        /// </summary>
        /// <typeparam name="T">Type of </typeparam>
        /// <returns>Parameter object of TType.</returns>
        /// <exception cref="System.Exception">The parameter you are trying to get does not exist</exception>
        T GetParameter<T>() where T : IBaseParameter;

        /// <summary>
        /// Method that returns true in case that the parameter exists. If it doesn't exist, then it returns false.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        bool ExistsParameter<T>() where T : IBaseParameter;

        /// <summary>
        /// Deletes a parameter of the Hollywood Framework.
        /// </summary>
        /// <param name="Param"></param>
        void DeleteParameter(IBaseParameter Param);

        /// <summary>
        /// Returns the signature for&nbsp;Category - ID
        /// </summary>
        /// <param name="category">The category.</param>
        /// <param name="id">The identifier.</param>
        /// <returns>Dictionary key as '{category}-{id}'.</returns>
        string GetSignature(string category, string id);
    }
}
