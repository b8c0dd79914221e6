using CustomExceptions.General.IoC;
using IoCContainer;
using Xunit;

namespace Backend.Tests.Foundation
{
    public interface IWidget { }
    public class Widget : IWidget { }
    public interface IHolder { IWidget Widget { get; } }
    public class Holder : IHolder
    {
        public Holder(IWidget widget) { Widget = widget; }
        public IWidget Widget { get; }
    }
    public interface IStore<T> { }
    public class Store<T> : IStore<T> { }

    [Collection("IoC")]
    public class IoCTests
    {
        public IoCTests() { IoC.UnregisterAllComponents(); }

        [Fact]
        public void IndexedAndUnregisteredComponentsCannotBeResolved()
        {
            IoC.RegisterComponent(typeof(IWidget), typeof(Widget), InstancingMode.Indexed);

            Assert.Throws<IoCCannotResolveTypeException>(() => IoC.Resolve<IWidget>());
            Assert.Throws<IoCCannotResolveTypeException>(() => IoC.Resolve<IHolder>());
        }

        [Fact]
        public void GroupedAndNamedComponentsResolveOnlyUnderTheirGroupAndName()
        {
            IoC.RegisterComponent<IWidget, Widget>().Grouped("views").Named("main");

            Assert.NotNull(IoC.Resolve<IWidget>("views", "main", new IoCParameterData()));
            Assert.Null(IoC.Resolve<IWidget>("", "main", new IoCParameterData()));
            Assert.Null(IoC.Resolve<IWidget>("views", "", new IoCParameterData()));
        }

        [Fact]
        public void SuppliedParametersChooseTheConstructor()
        {
            IoC.RegisterComponent<IHolder, Holder>();
            var widget = new Widget();

            IHolder holder = IoC.Resolve<IHolder>(new IoCParameterData("widget", widget));

            Assert.Same(widget, holder.Widget);
        }

        [Fact]
        public void ClosedFormsOfOneGenericInterfaceAreRegisteredAndResolvedApart()
        {
            IoC.RegisterComponent<IStore<IWidget>, Store<IWidget>>();
            Assert.Throws<IoCCannotResolveTypeException>(() => IoC.Resolve<IStore<IHolder>>());
            IoC.RegisterComponent<IStore<IHolder>, Store<IHolder>>();

            Assert.IsType<Store<IWidget>>(IoC.Resolve<IStore<IWidget>>());
            Assert.IsType<Store<IHolder>>(IoC.Resolve<IStore<IHolder>>());
        }
    }
}
