using System;

namespace Interfaces.Managers
{
    /// <summary>
    /// Interfaz for the CommandRegister.
    /// </summary>
    public interface ICommandRegister
    {
        /// <summary>
        /// Registers the command in the CommandWrapper.
        /// </summary>
        /// <typeparam name="TCommand">The type of the command.</typeparam>
        void RegisterCommand<TCommand>();

        /// <summary>
        /// Registers the command in the CommandWrapper.
        /// </summary>
        /// <param name="commandType">Type of the command.</param>
        void RegisterCommand(Type commandType);

        /// <summary>
        /// Registers the command parameter.
        /// </summary>
        /// <typeparam name="TCommandParameter">The type of the command parameter.</typeparam>
        void RegisterCommandParameter<TCommandParameter>();

        /// <summary>
        /// Registers the command parameter.
        /// </summary>
        /// <param name="commandParameterType">Type of the command parameter.</param>
        void RegisterCommandParameter(Type commandParameterType);
    }
}
