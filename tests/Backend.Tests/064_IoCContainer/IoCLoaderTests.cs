using System.IO;
using Alvelio;
using Backend.Tests.Foundation;
using IoCContainer;
using Xunit;

namespace Backend.Tests.IoCContainer
{
    [Collection("IoC")]
    public class IoCLoaderTests
    {
        public IoCLoaderTests() { IoC.UnregisterAllComponents(); }

        [Fact]
        public void AConfiguredComponentIsOneSharedInstance()
        {
            string assembly = typeof(IWidget).Assembly.Location;
            string file = Path.GetTempFileName();
            File.WriteAllText(file,
                "<IoC><ComponentAssembly>" + assembly + "</ComponentAssembly>" +
                "<InterfaceAssembly>" + assembly + "</InterfaceAssembly>" +
                "<Component Type=\"Widget\" Interface=\"IWidget\" /></IoC>");
            try
            {
                new IoCLoader(file).LoadComponents();
            }
            finally
            {
                File.Delete(file);
            }

            Assert.IsType<Widget>(IoC.Resolve<IWidget>());
            Assert.Same(IoC.Resolve<IWidget>(), IoC.Resolve<IWidget>());
        }
    }
}
