/*
 * Records how a system is opened: normally, by order id, or by ID card. The state is an optional
 * Either: empty for the normal case, Left holding the order id, and Right holding the card. Each
 * getter unwraps its own side and returns none otherwise.
 */
using OnlineSOs;
using Optional;
using Types;

namespace Interfaces.Services
{
    public class OpenMethod
    {
        /// <summary>
        /// True only when the Either is present and holds Right, which happens only with ByCard.
        /// Normally and ByOrder both give false.
        /// </summary>
        public bool IsOpenedByCard => _method.Map(x => x.IsRight).ValueOr(false);
        private Option<Either<string, SystemIdCardInfo>> _method;
        public static OpenMethod Normally()
            => new OpenMethod();
        public static OpenMethod ByOrder(string orderId)
            => new OpenMethod { _method = Either<string, SystemIdCardInfo>.FromLeft(orderId).Some() };
        public Option<string> GetOrderId()
            => _method.FlatMap(x =>
                    x.FlatMap<Option<string>>(y => y.Some(),
                                              dto => Option.None<string>()));
        public static OpenMethod ByCard(SystemIdCardInfo idCard)
            => new OpenMethod { _method = Either<string, SystemIdCardInfo>.FromRight(idCard).Some() };
        public Option<SystemIdCardInfo> GetIdCard()
            => _method.FlatMap(x => x.FlatMap(y => Option.None<SystemIdCardInfo>(),
                                             info => info.Some()));
    }
}
