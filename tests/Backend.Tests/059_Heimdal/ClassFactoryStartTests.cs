using System;
using System.IO;
using System.Linq;
using System.Xml;
using Heimdal.ClassFactories;
using Heimdal.ClassFactories.Parts;
using Interfaces.ClassFactory;
using Interfaces.Misc;
using Interfaces.Services.IO.LanguagesService;
using IoCContainer;
using LanguagesService;
using Moq;
using Xunit;

namespace Backend.Tests.Heimdal
{
    [Collection("IoC")]
    public class ClassFactoryStartTests
    {
        /// <summary>
        /// The start resolves the class factory with what the program hands in, and the container
        /// supplies its translations; every later caller gets that one factory without values. Both
        /// are registered as the loader registers a component that names no instancing mode.
        /// </summary>
        [Fact]
        public void TheConfiguredClassFactoryIsBuiltOnceFromWhatTheStartHandsIn()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));
            var components = doc.GetElementsByTagName("Component").Cast<XmlElement>().ToList();
            Assert.Contains(components, c => c.GetAttribute("Type") == nameof(ClassFactory) && c.GetAttribute("Interface") == nameof(IClassFactory));
            Assert.Contains(components, c => c.GetAttribute("Type") == nameof(Translations) && c.GetAttribute("Interface") == nameof(ITranslations));

            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), typeof(ClassFactory), InstancingMode.Real);
            IoC.RegisterComponent(typeof(ITranslations), typeof(Translations), InstancingMode.Real);
            try
            {
                IClassFactory classFactory = IoC.Resolve<IClassFactory>(new IoCParameterData(new object[]
                {
                    "exceptionTypeTranslations", new Mock<IExceptionTypeTranslations>().Object,
                    "programDependentStrings", new Mock<IProgramDependentStrings>().Object
                }));

                Assert.Same(classFactory, IoC.Resolve<IClassFactory>());
                Assert.IsType<ClassFactoryActions>(classFactory.Actions);
            }
            finally
            {
                IoC.UnregisterAllComponents();
            }
        }
    }
}
