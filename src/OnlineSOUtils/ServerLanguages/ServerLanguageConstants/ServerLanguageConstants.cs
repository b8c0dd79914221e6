/*
 * Assigns each server-side text item a distinct integer key from 1 to 20, with no gaps or repeats.
 * The keys fall into two groups: the PIN-codes receipt and its email, then the one-time-password
 * email.
 */
namespace OnlineSOUtils.ServerLanguages.ServerLanguageConstants
{
    /// <summary>
    /// These are public const values, so they are compiled into every calling assembly, and
    /// changing a number needs those callers rebuilt.
    /// </summary>
    public static class ServerLanguageConstants
    {
        /// <summary>
        /// Keys 1–11 cover the receipt's labels, its attachment file name and the parts of its
        /// email body. A new entry keeps keys unique by taking 21.
        /// </summary>
        public const int KLanguageServer_PINCodesReceipt_TitleLabel = 1;
        public const int KLanguageServer_PINCodesReceipt_IDCardLabel = 2;
        public const int KLanguageServer_PINCodesReceipt_BatchNoLabel = 3;
        public const int KLanguageServer_PINCodesReceipt_AttachmentFilename = 4;
        public const int KLanguageServer_PINCodesReceipt_EmailSubject = 5;
        public const int KLanguageServer_PINCodesReceipt_EmailBody_Greetings = 6;
        public const int KLanguageServer_PINCodesReceipt_EmailBody_Info1 = 7;
        public const int KLanguageServer_PINCodesReceipt_EmailBody_Info2 = 8;
        public const int KLanguageServer_PINCodesReceipt_EmailBody_Info3 = 9;
        public const int KLanguageServer_PINCodesReceipt_EmailBody_BestRegards = 10;
        public const int KLanguageServer_PINCodesReceipt_EmailBody_YourVendor = 11;
        public const int KLanguageServer_OneTimePassword_EmailSubject = 12;
        public const int KLanguageServer_OneTimePassword_EmailHello = 13;
        public const int KLanguageServer_OneTimePassword_EmailInfo1 = 14;
        public const int KLanguageServer_OneTimePassword_EmailInfo2 = 15;
        public const int KLanguageServer_OneTimePassword_EmailBestRegards = 16;
        public const int KLanguageServer_OneTimePassword_EmailHours = 17;
        public const int KLanguageServer_OneTimePassword_EmailMinutes = 18;
        /// <summary>
        /// Keys 19 and 20 come after Hours and Minutes, so numeric order does not match the order
        /// of the email's text.
        /// </summary>
        public const int KLanguageServer_OneTimePassword_EmailPaperKeysSubject = 19;
        public const int KLanguageServer_OneTimePassword_EmailInfo3 = 20;
    }
}
