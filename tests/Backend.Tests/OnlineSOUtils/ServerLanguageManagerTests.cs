using System;
using System.IO;
using OnlineMisc.Utils;
using OnlineSOUtils.ServerLanguages;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class ServerLanguageManagerTests : IDisposable
    {
        private readonly string _prefix = "test" + Guid.NewGuid().ToString("N");

        private void Write(string language, params string[] lines)
        {
            Directory.CreateDirectory(ServicePaths.GetServerLanguagesPath());
            File.WriteAllLines(Path.Combine(ServicePaths.GetServerLanguagesPath(), _prefix + "_" + language + ".txt"), lines);
        }

        public void Dispose()
        {
            foreach (var file in Directory.GetFiles(ServicePaths.GetServerLanguagesPath(), _prefix + "_*"))
                File.Delete(file);
        }

        [Fact]
        public void TextsComeFromTheLanguageFileAndFallBackToEnglish()
        {
            Write("en", "#00001,\"PIN codes\"", "#00002,\"Batch\"");
            Write("de", "#00001,\"PIN-Codes\"", "#00003,\"bad \"quote\"\"", "no text line");
            var manager = new ServerLanguageManager(_prefix);

            Assert.Equal("PIN-Codes", manager.GetText("de", 1));
            Assert.Equal("Batch", manager.GetText("de", 2));
            Assert.Equal("", manager.GetText("de", 3));
            Assert.Equal("PIN codes", manager.GetText("fr", 1));
        }
    }
}
