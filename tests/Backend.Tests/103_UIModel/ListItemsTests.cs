using Heimdal.ClassFactories.Parts;
using Interfaces.Services.ConfigurationService;
using Interfaces.UI.DCSCertificates;
using IoCContainer;
using Moq;
using UIModel.Certificates;
using Xunit;

namespace Backend.Tests.UIModel
{
    [Collection("IoC")]
    public class ListItemsTests
    {
        [Fact]
        public void SelectionListCountsPositionsFromOneAndAnswersNullOutsideTheList()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent<ICertificateSelectionListItems, CertificateSelectionListItems>().Instanced(InstancingMode.Instanced);
            ICertificateSelectionListItems list = new ClassFactoryUI().GenerateCertificateSelectionListItems();
            var first = Mock.Of<ICertificateInformation>();
            var second = Mock.Of<ICertificateInformation>();

            list.AddCertificate(first);
            list.AddCertificate(second);

            Assert.Equal(2, list.FindItemPosition(second));
            Assert.Equal(0, list.FindItemPosition(Mock.Of<ICertificateInformation>()));
            Assert.Same(first, list.Get(1));
            Assert.Null(list.Get(3));
            Assert.Null(list.Get(0));
            list.RemoveItem(1);
            Assert.Same(second, list.Get(1));
            Assert.NotEqual(0, list.IDList);
        }
    }
}
