namespace Types.FixedReports
{
    /// <summary>
    /// Kinds of fixed report, several code receipts and a lock chart report, with Unknown at zero.
    /// </summary>
    public enum FixedReportType
    {
        Unknown = 0,
        PINPUKListReceipt = 1,
        CustomerActivationCodeReceipt = 2,
        ResellerActivationCodeReceipt = 3,
        PINCodesReceipt = 4,
        CKeyPINPUKListReceipt = 5,
        LockchartReport = 6
    }
}
