using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Threading.Tasks;
using CustomExceptions.CLIQ.Base;
using CLIQAPI.Exceptions.TokenKeys;
using CustomExceptions.Entities.Users;
using CustomExceptions.Online.Authentication;
using ExceptionUtils;
using Interfaces.Services.IO.LanguagesService;
using Optional;
using Strings;
using Xunit;

namespace Backend.Tests.ExceptionUtils
{
    /// <summary>The languages service as StringHelper reads it: the groups of the selected language.</summary>
    internal class GroupsOnlyLanguagesService : ILanguagesService
    {
        public GroupsOnlyLanguagesService(StringGroups groups) { StringGroups = groups; }
        public object StringGroups { get; }
        public object InvariantStringGroups => StringGroups;
        public ReadOnlyObservableCollection<ILanguage> Languages => throw new NotImplementedException();
        public Task LoadLanguagesAsync() => throw new NotImplementedException();
        public ILanguage GetPrimaryLanguage() => throw new NotImplementedException();
        public ILanguage GetCurrentLanguage() => throw new NotImplementedException();
        public Task SetCurrentLanguageAsync(ILanguage language) => throw new NotImplementedException();
        public Task SetCurrentLanguageAsync(string localizable) => throw new NotImplementedException();
        public void SetCurrentLanguage(string localizable) => throw new NotImplementedException();
        public ILanguage GetLanguage(string localizable) => throw new NotImplementedException();
        public string GetCurrentLanguageLocalizable() => throw new NotImplementedException();
    }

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
            // StringHelper takes the languages service from the class factory set at startup.
            Func<ILanguagesService> service = () => new GroupsOnlyLanguagesService(_groups);
            typeof(StringHelper).GetField("_languagesService", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, service);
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
