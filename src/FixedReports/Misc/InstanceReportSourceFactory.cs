/*
 * Wraps a Telerik report document in an InstanceReportSource that carries a CultureID parameter
 * taken from the current language provider. ReportPrinter calls it before each render or print.
 */
using Interfaces.Services.IO.LanguagesService;
using Telerik.Reporting;

namespace FixedReports.Misc
{
    public class InstanceReportSourceFactory
    {
        private readonly ICurrentLanguageProvider _languagesService;

        public InstanceReportSourceFactory(ICurrentLanguageProvider languagesService)
        {
            _languagesService = languagesService;
        }

        public InstanceReportSource Create(IReportDocument report)
        {
            // The language is read on every call, so a later language change affects only sources
            // created after it.
            return new InstanceReportSource
            {
                Parameters = {{ "CultureID", _languagesService.GetCurrentLanguageLocalizable() }},
                ReportDocument = report
            };
        }
    }
}
