/*
 * Forwards command and command-parameter registrations to a registerer that it gets from the class
 * factory. The registerer is created on the first registration call and then reused, so the
 * factory only has to be able to produce it by that point.
 */
using System;

using Interfaces.ClassFactory;
using Interfaces.Managers;

namespace CommandManager
{
	public class CommandManager : ICommandManager
	{
		private IClassFactory _ClassFactory;
		private ICommandRegister _CommandRegister;

		/// <summary>
		/// Only stores the factory; no registerer is built until a registration happens.
		/// </summary>
		public CommandManager(IClassFactory classFactory)
		{
			this._ClassFactory = classFactory;
		}

		private IClassFactory ClassFactory => this._ClassFactory;

		/// <summary>
		/// Created through the factory the first time it is read, and cached for all later calls.
		/// </summary>
		private ICommandRegister CommandRegisterer
		{
			get
			{
				if(this._CommandRegister == null)
				{
					this._CommandRegister = ClassFactory.General.Registerers.GenerateCommandRegisterer();
				}

				return this._CommandRegister;
			}
		}

		public void RegisterCommand<TCommand>()
		{
			CommandRegisterer.RegisterCommand<TCommand>();
		}

		public void RegisterCommand(Type commandType)
		{
			CommandRegisterer.RegisterCommand(commandType);
		}

		public void RegisterCommandParameter<TCommandParameter>()
		{
			CommandRegisterer.RegisterCommandParameter<TCommandParameter>();
		}

		public void RegisterCommandParameter(Type commandParameterType)
		{
			CommandRegisterer.RegisterCommandParameter(commandParameterType);
		}
	}
}
