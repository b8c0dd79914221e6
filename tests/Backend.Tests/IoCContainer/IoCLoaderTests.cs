using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Alvelio;
using Backend.Tests.Foundation;
using CustomExceptions.General.IoC;
using CustomExceptions.General.IoC.IoCLoader;
using IoCContainer;
using Xunit;

namespace Backend.Tests.IoCContainer
{
    public interface IFirstGadget { }
    public interface ISecondGadget { }
    namespace First { public class Gadget : IFirstGadget { } }
    namespace Second { public class Gadget : ISecondGadget { } }

    [Collection("IoC")]
    public class IoCLoaderTests
    {
        public IoCLoaderTests() { IoC.UnregisterAllComponents(); }

        private static void LoadComponents(string registrations)
        {
            string assembly = typeof(IWidget).Assembly.Location;
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "<IoC><ComponentAssembly>" + assembly + "</ComponentAssembly>" +
                "<InterfaceAssembly>" + assembly + "</InterfaceAssembly>" + registrations + "</IoC>");
            try
            {
                new IoCLoader(file).LoadComponents();
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AComponentNamingNoModeIsSharedAndAnInstancedOneIsNewOnEachResolve()
        {
            LoadComponents("<Component Type=\"Widget\" Interface=\"IWidget\" />" +
                           "<Component Type=\"Holder\" Interface=\"IHolder\" InstancingMode=\"Instanced\" />");

            Assert.IsType<Widget>(IoC.Resolve<IWidget>());
            Assert.Same(IoC.Resolve<IWidget>(), IoC.Resolve<IWidget>());
            Assert.NotSame(IoC.Resolve<IHolder>(), IoC.Resolve<IHolder>());
        }

        [Fact]
        public void TypesOfOneShortNameInOneAssemblyAreFoundByTheirFullNames()
        {
            LoadComponents("<Component Type=\"" + typeof(First.Gadget).FullName + "\" Interface=\"IFirstGadget\" />" +
                           "<Component Type=\"" + typeof(Second.Gadget).FullName + "\" Interface=\"ISecondGadget\" />");

            Assert.IsType<First.Gadget>(IoC.Resolve<IFirstGadget>());
            Assert.IsType<Second.Gadget>(IoC.Resolve<ISecondGadget>());
        }

        [Fact]
        public void AComponentTypeTheAssemblyLacksIsReportedByNameAndStopsTheLoad()
        {
            var e = Assert.Throws<IoCLoaderComponentTypeNotFoundException>(() =>
                LoadComponents("<Component Type=\"Gizmo\" Interface=\"IWidget\" />" +
                               "<Component Type=\"Holder\" Interface=\"IHolder\" />"));

            Assert.Equal("Gizmo", e.TypeName);
            Assert.Throws<IoCCannotResolveTypeException>(() => IoC.Resolve<IHolder>());
        }

        /// <summary>
        /// The loader itself cannot read the program's types here (no WPF under Mono), so the
        /// shipped configuration's components are checked against the types that do load.
        /// </summary>
        [Fact]
        public void EveryComponentOfTheShippedConfigurationImplementsItsInterface()
        {
            Type[] types;
            try { types = typeof(IoCLoader).Assembly.GetExportedTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));

            Assert.Equal("Backend.exe", doc.GetElementsByTagName("ComponentAssembly")[0].InnerText);
            foreach (XmlElement component in doc.GetElementsByTagName("Component"))
            {
                Type type = types.Single(t => t.Name == component.GetAttribute("Type"));
                Type contract = types.Single(t => t.IsInterface && t.Name == component.GetAttribute("Interface"));
                bool implements;
                // Read without loading the class, which fails on WPF members and then leaves the
                // type out of the assembly's types for every later test.
                try { implements = type.GetInterfaces().Contains(contract) && !type.IsAbstract; }
                catch (TypeLoadException) { continue; } // a type holding WPF members
                Assert.True(implements, type + " / " + contract);
            }
            foreach (XmlElement command in doc.GetElementsByTagName("Command"))
            {
                Assert.Single(types, t => t.Name == command.InnerText);
            }
        }
    }
}
