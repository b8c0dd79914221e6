/*
 * Message with three states, each built by one factory: Found holds card info, NotFound holds
 * nothing, and WithError holds only an error code.
 */
using OnlineSOs.Misc.TokenKey;
using Optional;
using System;
using System.Runtime.Serialization;
using Optional.Unsafe;

namespace OnlineSOs.SecureServerMessages
{
    [DataContract]
    public class CardInfoMessage
    {
        [DataMember]
        private SystemIdCardInfo _data;

        [DataMember]
        public Int32? ErrorCode { get; private set; }

        /// <summary>
        /// SomeNotNull turns a null _data into None. So NotFound, WithError and Found(null) all
        /// give None here, and only a non-null argument to Found gives Some.
        /// </summary>
        public Option<SystemIdCardInfo> CardInfo => _data.SomeNotNull();

        public static CardInfoMessage Found(SystemIdCardInfo systemIdCardInfo)
        {
            return new CardInfoMessage() { _data = systemIdCardInfo };
        }

        public static CardInfoMessage NotFound()
        {
            return new CardInfoMessage();
        }

        public static CardInfoMessage WithError(Int32 fault)
        {
            return new CardInfoMessage() { ErrorCode = fault };
        }
    }
}
