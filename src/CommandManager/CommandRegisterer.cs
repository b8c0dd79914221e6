/*
 * Registers command and command-parameter types with the static IoC container, mapping each type
 * to itself.
 */
using System;

using Interfaces.Managers;

using IoCContainer;

namespace CommandManager
{
	public class CommandRegisterer : ICommandRegister
	{
		public void RegisterCommand<TCommand>()
		{
			IoC.RegisterComponent<TCommand>();
		}

		public void RegisterCommand(Type commandType)
		{
			// The Type overloads ask for transient instancing explicitly, while the generic ones
			// use the container's default mode.
			IoC.RegisterComponent(commandType, commandType, InstancingMode.Transient);
		}

		public void RegisterCommandParameter<TCommandParameter>()
		{
			IoC.RegisterComponent<TCommandParameter>();
		}

		public void RegisterCommandParameter(Type commandParameterType)
		{
			IoC.RegisterComponent(commandParameterType, commandParameterType, InstancingMode.Transient);
		}
	}
}
