using System;
using System.Threading.Tasks;
using CustomExceptions.Online.Programming;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Programming;
using Moq;
using Optional;
using Types.Programming;
using ViewModels.ProgrammingCard;
using ViewModels.ProgrammingCard.Logic;
using ViewModels.ProgrammingCard.Logic.ProgrammingResults;
using Xunit;

namespace Backend.Tests.ViewModels
{
    public class ProgrammingLogicTests
    {
        [Fact]
        public async Task A_duplicated_marking_is_programmed_again_while_the_user_retries()
        {
            var inner = new Mock<IProgrammingLogic>();
            int calls = 0;
            inner.Setup(l => l.ProgramCylinder()).Returns(() =>
                ++calls < 3 ? Task.FromException(new OnlineProgrammingMarkingAlreadyExistsException()) : Task.CompletedTask);
            var utils = new Mock<IGeneralExceptionUtils>();
            var decision = new Mock<IShouldRetryOnDuplicatedMarkingDecision>();
            decision.Setup(d => d.AskIfShouldRetry()).Returns(true);

            await new RetryWhileMarkingAlreadyExists(inner.Object, utils.Object, decision.Object).ProgramCylinder();

            Assert.Equal(3, calls);
            utils.Verify(u => u.ShowExceptionMessage(It.IsAny<OnlineProgrammingMarkingAlreadyExistsException>()), Times.Exactly(2));
        }

        [Fact]
        public async Task Declining_the_retry_gives_the_error_back_and_other_errors_are_not_retried()
        {
            var inner = new Mock<IProgrammingLogic>();
            inner.Setup(l => l.ProgramAAKey()).Returns(Task.FromException(new OnlineProgrammingMarkingAlreadyExistsException()));
            inner.Setup(l => l.ProgramCKey()).Returns(Task.FromException(new InvalidOperationException()));
            var utils = new Mock<IGeneralExceptionUtils>();
            var decision = new Mock<IShouldRetryOnDuplicatedMarkingDecision>();
            var logic = new RetryWhileMarkingAlreadyExists(inner.Object, utils.Object, decision.Object);

            await Assert.ThrowsAsync<OnlineProgrammingMarkingAlreadyExistsException>(logic.ProgramAAKey);
            await Assert.ThrowsAsync<InvalidOperationException>(logic.ProgramCKey);
            decision.Verify(d => d.AskIfShouldRetry(), Times.Once);
            utils.VerifyNoOtherCalls();
        }

        [Fact]
        public void Each_result_shows_its_dialogs_in_order()
        {
            var key = new Mock<IReplacementKeyProgrammingResult>().Object;
            var parameter = new Mock<IBaseParameter>().Object;
            var shown = new System.Collections.Generic.List<string>();
            var ui = new Mock<IProgrammingResultUiProcessor>();
            ui.Setup(u => u.ShowPinPuk(key)).Callback(() => shown.Add("pinpuk"));
            ui.Setup(u => u.NotifyReplaced()).Callback(() => shown.Add("replaced"));
            ui.Setup(u => u.AskToRemove(It.IsAny<object>(), parameter)).Callback(() => shown.Add("remove"));

            new ReplacementForPaperKeysProgrammingResult(key, parameter).Display(ui.Object);
            new SystemKeyProgrammingResult(key, parameter).Display(ui.Object);
            new DefaultProgrammingResult(key, parameter).Display(ui.Object);

            Assert.Equal(new[] { "pinpuk", "replaced", "remove", "pinpuk", "remove", "remove" }, shown);
        }
            [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public async Task The_card_marking_goes_with_the_call_only_when_the_element_asks_for_one(bool asks)
        {
            var card = new VMSimpleProgrammingCard { Marking = "M-1", Reprogram = true };
            var ui = new Mock<IProgrammingResultUiProcessor>().Object;
            var result = new Mock<IProgrammingResult>();
            var element = new Mock<IProgrammableElement>();
            element.Setup(e => e.ShouldAskToProvideMarking).Returns(asks);
            element.Setup(e => e.CallServiceProgramming(It.IsAny<Option<string>>(), true)).ReturnsAsync(result.Object);

            await new UiProgrammingSteps(card, ui).ExecuteProgrammingSteps(element.Object);

            element.Verify(e => e.CallServiceProgramming(asks ? Option.Some("M-1") : Option.None<string>(), true));
            result.Verify(r => r.Display(ui));
            Assert.Equal(ProgrammingActionType.Programming, card.ProgrammingState);
        }
    }
}
