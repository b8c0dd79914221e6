namespace Interfaces.Entities.Systems
{
    using Types.General;

    /// <summary>
    /// Builds CYMENEX numbers from Prefix and a counter padded to NumDigits.
    /// </summary>
    public interface ISystemCYMENEXGenerator
    {
        int ID { get; set; }

        string Prefix { get; set; }

        int NumDigits { get; set; }

        long StartingCounter { get; set; }

        /// <summary>
        /// Starts at StartingCounter and moves up as numbers are issued.
        /// </summary>
        long CurrentCounter { get; set; }

        AACompanyCode CompanyCode { get; set; }

        int RecordVersion { get; set; }

        ISystemCYMENEXGenerator Clone();
        void CopyTo(ISystemCYMENEXGenerator target);
    }
}
