using System.Collections.Generic;
using System.Threading.Tasks;
using Moq;
using OnlineSOs.AuthorizationTransitions;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using Optional.Unsafe;
using Types.Entities.Systems;
using UIModel.Lockchart;
using UIModel.Lockchart.Services;
using Xunit;
using static Backend.Tests.UIModel.LockchartTestData;

namespace Backend.Tests.UIModel
{
    public class BatchAuthorizationChangerTests
    {
        [Fact]
        public async Task AFailedSaveKeepsTheChangeForTheNextSaveAndClearDropsIt()
        {
            var service = new Mock<IAuthorizationChangeService>();
            service.SetupSequence(s => s.ChangeAuthorizations(It.IsAny<IReadOnlyCollection<AuthorizationChangeDto>>()))
                .ReturnsAsync(false)
                .ReturnsAsync(true);
            var transition = new Mock<IAuthorizationTransition>();
            transition.Setup(t => t.GetNextAuthorization(AuthorizationType.Full, It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<bool>(), It.IsAny<KeyGroupType>()))
                .Returns(AuthorizationType.NotAuthorized);
            var changer = new BatchAuthorizationChanger(service.Object, transition.Object, new Mock<IApplicableAuthorizationFinder>().Object);
            var saved = new List<AuthorizationChangeEventArgs>();
            changer.AuthorizationChanged += (s, e) => saved.Add(e);
            var cell = new AuthorizationElementInfoDto(Cell(100, 1), true, true, false);

            changer.ChangeAuthorization(cell, AuthorizationType.Full, AuthorizationSide.A);
            var change = changer.GetPendingChange(cell, AuthorizationType.Full, AuthorizationSide.A).ValueOrFailure();
            Assert.Equal(AuthorizationType.NotAuthorized, change.NewAuthorizationType);
            Assert.False(changer.GetPendingChange(cell, AuthorizationType.Full, AuthorizationSide.B).HasValue);

            var firstResult = change.GetResult();
            Assert.False(await changer.Save());
            Assert.Equal(ChangeResult.Failed, await firstResult);
            Assert.False(changer.IsEmpty);
            Assert.Empty(saved);

            var retried = changer.GetPendingChange(cell, AuthorizationType.Full, AuthorizationSide.A).ValueOrFailure().GetResult();
            Assert.True(await changer.Save());
            Assert.Equal(ChangeResult.Successful, await retried);
            Assert.True(changer.IsEmpty);
            Assert.Equal(Cell(100, 1), Assert.Single(saved).ElementIdentity);

            changer.ChangeAuthorization(cell, AuthorizationType.Full, AuthorizationSide.B);
            var discarded = changer.GetPendingChange(cell, AuthorizationType.Full, AuthorizationSide.B).ValueOrFailure().GetResult();
            changer.Clear();
            Assert.Equal(ChangeResult.Failed, await discarded);
            Assert.True(changer.IsEmpty);
        }
    }
}
