using System;
using System.IO;
using ExceptionUtils;
using Interfaces.Dialogs;
using Interfaces.Services.IO.LanguagesService;
using Moq;
using Types.Services.Logger;
using Xunit;

namespace Backend.Tests.DiagnosticServices
{
    public class LoggerServiceTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N"));
        private readonly global::DiagnosticServices.LoggerService _logger = new global::DiagnosticServices.LoggerService();

        public LoggerServiceTests()
        {
            Directory.CreateDirectory(_folder);
            _logger.UseCustomLogsFolder = true;
            _logger.CustomLogsFolder = _folder;
        }

        public void Dispose() => Directory.Delete(_folder, true);

        [Fact]
        public void AHandledExceptionIsWrittenToTheDailyLogFile()
        {
            new GeneralExceptionUtils(Mock.Of<IMessageDialog>(), _logger, null, Mock.Of<IExceptionTypeTranslations>())
                .LogException(new InvalidOperationException("disk gone"));

            Assert.StartsWith(_folder, _logger.Filename);
            Assert.Contains("[Exception] System.InvalidOperationException: disk gone", File.ReadAllText(_logger.Filename));
        }

        [Fact]
        public void AnOpenedRecreatedFileHoldsOnlyEnabledMessagesOnceFlushed()
        {
            var path = Path.Combine(_folder, "run.log");
            File.WriteAllText(path, "old run" + Environment.NewLine);
            _logger.Autoflush = false;
            _logger.Open(new LogFileParameters { Filename = "run.log", Mode = LogFileMode.Recreate });
            _logger.DisableLogMessageType(LogMessageType.Verbose);
            _logger.EnableLogCustomCategory("bytes");

            _logger.LogVerbose("hidden");
            _logger.LogCustom("frames", "not enabled");
            _logger.LogCustom("bytes", "0A FF");
            _logger.LogWarning("low battery");
            Assert.False(File.Exists(path));
            _logger.Flush();

            Assert.Equal(new[] { "[bytes] 0A FF", "[Warning] low battery" }, File.ReadAllLines(path));
        }
    }
}
