using System;
using CustomExceptions.CLIQ.Base;
using CLIQAPI.Exceptions.TokenKeys;
using CustomExceptions.Entities.Users;
using CustomExceptions.Online.Authentication;
using ExceptionUtils;
using Interfaces.ClassFactory;
using Interfaces.Services.IO.LanguagesService;
using Moq;
using Optional;
using Strings;
using Xunit;

namespace Backend.Tests.ExceptionUtils
{
    [Collection("IoC")]
    public class ExceptionMessageTests
    {
        private class ProbeCliqError : CLIQException { public ProbeCliqError() : base(null) { } }

        private class NoTranslation : IExceptionTypeTranslations
        {
            public Option<string> For(Type exceptionType) =>
                exceptionType == typeof(ArgumentException) ? Option.Some("translated") : Option.None<string>();
        }

        private readonly StringGroups _groups = new StringGroups();
        private readonly GeneralExceptionUtils _utils = new GeneralExceptionUtils(null, null, null, new NoTranslation());

        public ExceptionMessageTests()
        {
            // StringHelper reads the texts from the languages service of the class factory set at startup.
            var languages = Mock.Of<ILanguagesService>(l => l.StringGroups == _groups);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.ServiceManager().GetService<ILanguagesService>()).Returns(languages);
            StringHelper.ClassFactory = factory.Object;
            var texts = _groups.StringGroup_CustomExceptions;
            texts.EntityException_UserNotFoundException = "The user was not found";
            texts.CLIQException = "CLIQ error";
            texts.UnknownException = "Unknown exception";
            texts.OnlineException_OnlineAuthenticationTokenKeyNotValidException = "The {0} is not valid";
            texts.CLIQAPIException_CLIQAPITokenKeyNotFoundException = "Token key not found";
        }

        [Fact]
        public void AuthenticationKeyTextsGoToTheirTypesAndTheKeyNameIsFilledIn()
        {
            var translations = new StringFormatExceptionTranslations(new WithAuthenticationKeyParameterExceptionTypeTranslations(), new Lazy<string>(() => "authentication key"));
            var utils = new GeneralExceptionUtils(null, null, null, translations);

            Assert.Equal("The authentication key is not valid", utils.GetExceptionMessage(new OnlineAuthenticationTokenKeyNotValidException()));
            Assert.Equal("Token key not found", utils.GetExceptionMessage(new CLIQAPITokenKeyNotFoundException()));
            Assert.False(translations.For(typeof(UserNotFoundException)).HasValue);
        }

        [Fact]
        public void TextComesFromTypeTranslationsThenTypeBelowItsBaseThenFamily()
        {
            Assert.Equal("translated", _utils.GetExceptionMessage(new ArgumentException("raw")));
            Assert.Equal("The user was not found", _utils.GetExceptionMessage(new UserNotFoundException()));
            Assert.Equal("CLIQ error", _utils.GetExceptionMessage(new ProbeCliqError()));
        }

        [Fact]
        public void WithoutATextTheMessageOrTheUnknownTextIsGiven()
        {
            Assert.Equal("boom", _utils.GetExceptionMessage(new InvalidOperationException("boom")));
            Assert.Equal("Unknown exception", _utils.GetExceptionMessage(new InvalidOperationException("")));
        }
    }
}
