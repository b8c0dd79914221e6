using Types.Dialogs;
using Xunit;

namespace Backend.Tests.LanguagesService
{
    public class TranslationsTests
    {
        [Fact]
        public void ButtonsReadAsTheirTypeAndKeysAsTheStringGroupTexts()
        {
            var translations = new global::LanguagesService.Translations();

            Assert.Equal("Retry", translations.Translate(MessageDialogButtonType.CylinderProgrammingOperation_Retry));
            Assert.Equal("Cancel", translations.Translate(MessageDialogButtonType.Cancel));
            Assert.Equal("Broken", translations["General.Broken"]);
            Assert.Equal("General.NoSuchText", translations.Get("General.NoSuchText"));
        }
    }
}
