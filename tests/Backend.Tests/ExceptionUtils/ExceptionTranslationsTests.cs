using System;
using ExceptionUtils;
using Interfaces.Services.IO.LanguagesService;
using Optional;
using Xunit;

namespace Backend.Tests.ExceptionUtils
{
    public class ExceptionTranslationsTests
    {
        private class Fixed : IExceptionTypeTranslations
        {
            private readonly Option<string> _text;
            public int Asked;
            public Fixed(Option<string> text) { _text = text; }
            public Option<string> For(Type exceptionType) { Asked++; return _text; }
        }

        [Fact]
        public void CompositeGivesTheFirstTextFoundAndAsksNoFurther()
        {
            var none = new Fixed(Option.None<string>());
            var last = new Fixed(Option.Some("last"));
            var composite = new CompositeExceptionTranslations(none, new Fixed(Option.Some("first")), last);

            Assert.Equal(Option.Some("first"), composite.For(typeof(Exception)));
            Assert.Equal(1, none.Asked);
            Assert.Equal(0, last.Asked);
            Assert.False(new CompositeExceptionTranslations(none).For(typeof(Exception)).HasValue);
        }

        [Fact]
        public void FormatFillsPlaceholdersWithLazyValuesReadWhenTheMessageIsFormed()
        {
            var key = "before";
            var translations = new StringFormatExceptionTranslations(new Fixed(Option.Some("Insert the {0}")), new Lazy<string>(() => key));
            key = "authentication key";

            Assert.Equal(Option.Some("Insert the authentication key"), translations.For(typeof(Exception)));
            Assert.False(new StringFormatExceptionTranslations(new Fixed(Option.None<string>()), "x").For(typeof(Exception)).HasValue);
        }
    }
}
