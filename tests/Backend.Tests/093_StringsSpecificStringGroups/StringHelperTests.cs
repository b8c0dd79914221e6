using Interfaces.ClassFactory;
using Interfaces.Services.IO.LanguagesService;
using Moq;
using Strings;
using Xunit;

namespace Backend.Tests.Strings
{
    [Collection("IoC")]
    public class StringHelperTests
    {
        [Fact]
        public void TextsOfTheSelectedLanguageOrTheBuiltInOnesForOtherProfiles()
        {
            StringGroups selected = new StringGroups(), invariant = new StringGroups();
            var languages = Mock.Of<ILanguagesService>(l => l.StringGroups == selected && l.InvariantStringGroups == invariant);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.ServiceManager().GetService<ILanguagesService>()).Returns(languages);
            StringHelper.ClassFactory = factory.Object;
            selected.StringGroup_PDList.WallPD = "Wandgerät";

            Assert.Equal("Wandgerät", StringHelper.StringGroups.StringGroup_PDList.WallPD);
            Assert.Same(selected, StringHelper.GetStringGroups(CliqUserLanguageProfile.Default));
            Assert.Same(invariant, StringHelper.GetStringGroups(CliqUserLanguageProfile.NorwayEnglish));
        }
    }
}
