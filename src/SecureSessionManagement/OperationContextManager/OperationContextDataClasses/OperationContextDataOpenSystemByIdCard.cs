/*
 * Carries the state of opening a system by ID card: the card id and version, whether the card's
 * PIN codes are used, and mutable fields for the entered PIN, tries, position and threshold
 * message.
 */
using OnlineSOs.Misc;

namespace SecureSessionManagement.OperationContextManager.OperationContextDataClasses
{
    public class OperationContextDataOpenSystemByIdCard
    {
        public OperationContextDataOpenSystemByIdCard(string cardId, int cardVersion, bool useIdCardPinCodes)
        {
            CardId = cardId;
            CardVersion = cardVersion;
            UseIdCardPinCodes = useIdCardPinCodes;
            PinCode = new ProtectedString();
            // Both the try count and the position start at 1, not 0.
            NumTries = 1;
            Position = 1;
        }

        public string CardId { get; }
        public int CardVersion { get; }
        public bool UseIdCardPinCodes { get; }
        public string Cymenex { get; set; } = string.Empty;
        public ProtectedString PinCode { get; set; }
        public int NumTries { get; set; }
        public bool ShowThresholdMessage { get; set; }
        public int Position { get; set; }
    }
}
