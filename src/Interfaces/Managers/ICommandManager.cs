/*
 * Registers command types and command parameter types, each by generic argument or by Type
 * instance.
 */
using System;

namespace Interfaces.Managers
{
    public interface ICommandManager
    {
        void RegisterCommand<TCommand>();

        void RegisterCommand(Type commandType);

        void RegisterCommandParameter<TCommandParameter>();

        void RegisterCommandParameter(Type commandParameterType);
    }
}
