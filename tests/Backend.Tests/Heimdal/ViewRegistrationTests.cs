using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Alvelio;
using ViewModels.Base;
using Xunit;

namespace Backend.Tests.Heimdal
{
    public class ViewRegistrationTests
    {
        /// <summary>
        /// The loader stops the start on a name it cannot find, and the class factory disposes
        /// only view models on VMBase when it closes their views. The views themselves are WPF
        /// types, which do not load here.
        /// </summary>
        [Fact]
        public void EveryViewModelTheConfigurationNamesIsOneDisposableViewModel()
        {
            Type[] types;
            try { types = typeof(IoCLoader).Assembly.GetExportedTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IoCConfiguration.xml"));

            var viewModels = doc.GetElementsByTagName("ViewModel").Cast<XmlElement>().ToList();
            Assert.NotEmpty(viewModels);
            foreach (XmlElement viewModel in viewModels)
            {
                Type type = Assert.Single(types, t => t.Name == viewModel.InnerText);
                // The base types are read without loading the class, which fails on a WPF member
                // and then leaves the type out of the assembly's types for every later test.
                bool disposable = false;
                for (Type baseType = type; baseType != null && !disposable; baseType = baseType.BaseType)
                    disposable = baseType == typeof(VMBase);
                Assert.True(disposable, type.FullName);
            }
        }
    }
}
