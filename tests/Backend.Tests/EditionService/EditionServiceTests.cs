using Types.General;
using Xunit;

namespace Backend.Tests.EditionService
{
    public class EditionServiceTests
    {
        private readonly global::EditionService.EditionService _service = new global::EditionService.EditionService();

        [Fact]
        public void FieldsAreReadOnlyWhenShownOrCopiedAndEditableWhenAddedOrEdited()
        {
            Assert.True(_service.IsReadOnly(UIBehaviour.DISPLAY));
            Assert.True(_service.IsReadOnly(UIBehaviour.COPY));
            Assert.False(_service.IsReadOnly(UIBehaviour.ADD_NEW));
            Assert.False(_service.IsReadOnly(UIBehaviour.EDIT));
            Assert.True(_service.IsReadOnlyKeyMarking(UIBehaviour.DISPLAY, InstallationType.CLIQConnect));
        }

        [Fact]
        public void TheSystemCreationDateStaysEditableInDisplayMode()
        {
            Assert.False(_service.IsReadOnlyCreationSystemDate(UIBehaviour.DISPLAY, InstallationType.CLIQConnect));
            Assert.True(_service.IsReadOnlyCreationSystemDate(UIBehaviour.COPY, InstallationType.CLIQConnect));
        }
    }
}
