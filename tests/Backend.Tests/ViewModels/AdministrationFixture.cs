using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Backend.Tests.Collections;
using Commands.Base;
using Heimdal.ClassFactories.Parts.Containers;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.General;
using Interfaces.Managers;
using IoCContainer;
using Moq;
using ParametersManager;
using Xunit;

namespace Backend.Tests.ViewModels
{
    /// <summary>
    /// The class factory the administration's view models, commands and actions are built with:
    /// its commands resolved from the container as the loader registers those the configuration
    /// names, a real parameter manager, and the messages' receivers kept so a test can deliver them.
    /// </summary>
    public abstract class AdministrationFixture : IDisposable
    {
        protected readonly Mock<IClassFactory> Factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        protected readonly Mock<IMessageManager> Messages = new Mock<IMessageManager>();
        protected readonly ParameterManager Parameters = new ParameterManager();
        private readonly Dictionary<Type, Delegate> _receivers = new Dictionary<Type, Delegate>();

        protected AdministrationFixture(params Type[] commands)
        {
            IoC.UnregisterAllComponents();
            foreach (Type command in commands)
            {
                AssertConfigured("Command", command.Name);
                IoC.RegisterComponent(command, command, InstancingMode.Transient);
            }

            IoC.RegisterComponent(typeof(IClassFactory), Factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = Factory.Object;
            IoC.RegisterComponent(typeof(IActionManager), typeof(IActionManager), InstancingMode.Singleton).SingletonInstance = Factory.Object.Managers.ActionManager();
            var collections = new Mock<IClassFactoryGeneralCollections>();
            collections.Setup(c => c.GenerateDispatchingObservableCollection<It.IsAnyType>()).Returns(new InvocationFunc(i =>
                Activator.CreateInstance(typeof(PlainCollection<>).MakeGenericType(i.Method.GetGenericArguments()))));
            Factory.Setup(f => f.General.Collections).Returns(collections.Object);
            Factory.Setup(f => f.Commands).Returns(new ClassFactoryCommands(null));
            Factory.Setup(f => f.Managers.MessageManager()).Returns(Messages.Object);
            Factory.Setup(f => f.Managers.ParameterManager()).Returns(Parameters);
            Messages.Setup(m => m.Subscribe(It.IsAny<Action<AnyMessage>>())).Callback(new InvocationAction(i =>
                _receivers[i.Method.GetGenericArguments()[0]] = (Delegate)i.Arguments[0]));
            Messages.Setup(m => m.Send(It.IsAny<AnyMessage>())).Callback(new InvocationAction(i =>
                Deliver(i.Method.GetGenericArguments()[0], i.Arguments[0])));
            Messages.Setup(m => m.Unsubscribe(It.IsAny<Action<AnyMessage>>())).Callback(new InvocationAction(i =>
                _receivers.Remove(i.Method.GetGenericArguments()[0])));
            CmdBase.ClassFactory = Factory.Object;
            global::ExceptionUtils.GeneralExceptionUtilsFacade.ClassFactory = Factory.Object;
        }

        /// <summary>
        /// The configuration the program loads names the type under the element.
        /// </summary>
        protected static void AssertConfigured(string element, string name)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            Assert.Contains(doc.GetElementsByTagName(element).Cast<XmlElement>(), e => e.InnerText == name || e.GetAttribute("Type") == name);
        }

        protected TService Service<TService>(TService service)
        {
            Factory.Setup(f => f.Managers.ServiceManager().GetService<TService>()).Returns(service);
            return service;
        }

        /// <summary>
        /// A message sent reaches its receiver, as the message manager hands it on.
        /// </summary>
        private void Deliver(Type messageType, object message)
        {
            if (_receivers.TryGetValue(messageType, out Delegate receiver))
            {
                receiver.DynamicInvoke(message);
            }
        }

        protected bool Receives<TMessage>() => _receivers.ContainsKey(typeof(TMessage));

        [TypeMatcher]
        private sealed class AnyMessage : IMessageBase, ITypeMatcher
        {
            public bool Matches(Type typeArgument) => true;
        }

        public virtual void Dispose()
        {
            IoC.UnregisterAllComponents();
            CmdBase.ClassFactory = null;
        }
    }
}
