using Interfaces.Services;
using OnlineSOs;
using Optional;
using Xunit;

namespace Backend.Tests.Contracts
{
    public class OpenMethodTests
    {
        [Fact]
        public void OrderAndCardOpeningsEachYieldOnlyTheirOwnValue()
        {
            var card = new SystemIdCardInfo("123456", 2);

            OpenMethod byOrder = OpenMethod.ByOrder("ORD-7");
            OpenMethod byCard = OpenMethod.ByCard(card);

            Assert.Equal(Option.Some("ORD-7"), byOrder.GetOrderId());
            Assert.False(byOrder.GetIdCard().HasValue);
            Assert.False(byOrder.IsOpenedByCard);

            Assert.Equal(Option.Some(card), byCard.GetIdCard());
            Assert.False(byCard.GetOrderId().HasValue);
            Assert.True(byCard.IsOpenedByCard);
        }

        [Fact]
        public void NormalOpeningHasNeitherOrderNorCard()
        {
            OpenMethod normally = OpenMethod.Normally();

            Assert.False(normally.GetOrderId().HasValue);
            Assert.False(normally.GetIdCard().HasValue);
            Assert.False(normally.IsOpenedByCard);
        }
    }
}
