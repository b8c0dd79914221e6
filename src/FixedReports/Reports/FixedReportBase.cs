using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using Interfaces.ClassFactory;
using Interfaces.FixedReports;
using Interfaces.IO;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.FixedReport;
using Strings;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using Types.FixedReports;

namespace FixedReports.Reports
{
    /// <summary>
    /// What the receipts built in code share: an A4 page with the title and the column captions in
    /// the page header, caption and value lines in the report header, the date and page number in
    /// the page footer; rendering to the
    /// temporary PDF the viewer shows, and printing when the viewer asks for this report type, until a
    /// CloseViewMessage disposes it.
    /// </summary>
    public abstract class FixedReportBase : Telerik.Reporting.Report
    {
        protected readonly IClassFactory _classFactory;
        private readonly IReportPrinter _reportPrinter;
        private readonly FixedReportType _type;

        protected readonly ReportHeaderSection reportHeader = new ReportHeaderSection { Name = "reportHeader", Height = Unit.Cm(0) };
        protected readonly PageHeaderSection pageHeader = new PageHeaderSection { Name = "pageHeader", Height = Unit.Cm(1.7) };
        protected readonly DetailSection detail = new DetailSection { Name = "detail", Height = Unit.Cm(0) };
        private readonly PageFooterSection pageFooter = new PageFooterSection { Name = "pageFooter", Height = Unit.Cm(1) };
        private double _nextColumn;
        private double _headerBottom = 0.3;

        protected FixedReportBase(IClassFactory classFactory, IReportPrinter reportPrinter, FixedReportType type, string title)
        {
            _classFactory = classFactory;
            _reportPrinter = reportPrinter;
            _type = type;
            Name = type.ToString();
            Culture = new CultureInfo("en-GB");
            PageSettings.PaperKind = PaperKind.A4;
            PageSettings.Margins = new MarginsU(Unit.Mm(25.4), Unit.Mm(25.4), Unit.Mm(25.4), Unit.Mm(25.4));
            Width = Unit.Cm(15.9);
            ReportParameters.Add(new ReportParameter { Name = "CultureID", Text = "Language", Value = "en", Visible = true });
            AddText(pageHeader, title, 0, 0.2, 15.9, 1.2, 14, true).Style.TextAlign = HorizontalAlign.Center;
            AddText(pageFooter, "=NOW()", 0, 0.2, 8, 0.6, 8, false);
            AddText(pageFooter, "=PageNumber", 8, 0.2, 7.9, 0.6, 8, false).Style.TextAlign = HorizontalAlign.Right;
            Items.AddRange(new ReportItemBase[] { reportHeader, pageHeader, detail, pageFooter });
        }

        /// <summary>
        /// A text box at the given place in centimetres; a value starting with '=' is read from the
        /// data item.
        /// </summary>
        protected static Telerik.Reporting.TextBox AddText(ReportItemBase parent, string value, double left, double top, double width, double height, double points, bool bold)
        {
            var textBox = new Telerik.Reporting.TextBox
            {
                Value = value,
                Location = new PointU(Unit.Cm(left), Unit.Cm(top)),
                Size = new SizeU(Unit.Cm(width), Unit.Cm(height))
            };
            textBox.Style.Font.Name = "Verdana";
            textBox.Style.Font.Size = Unit.Point(points);
            textBox.Style.Font.Bold = bold;
            textBox.Style.VerticalAlign = VerticalAlign.Middle;
            parent.Items.Add(textBox);
            return textBox;
        }

        /// <summary>
        /// A column of the list: its caption in the page header and the field's value in each detail
        /// row.
        /// </summary>
        protected void AddColumn(string caption, string field, double width)
        {
            pageHeader.Height = Unit.Cm(2.4);
            detail.Height = Unit.Cm(0.6);
            AddText(pageHeader, caption, _nextColumn, 1.7, width, 0.6, 9, true).Style.BorderStyle.Bottom = BorderType.Solid;
            AddText(detail, "=Fields." + field, _nextColumn, 0, width, 0.6, 9, false);
            _nextColumn += width;
        }

        /// <summary>
        /// A caption and a value beside it on the next line of the report header; the value is text,
        /// or an expression such as "=Fields.Name".
        /// </summary>
        protected Telerik.Reporting.TextBox AddField(string caption, string value)
        {
            AddText(reportHeader, caption, 0.6, _headerBottom, 3.4, 0.7, 9, true);
            var valueTextBox = AddText(reportHeader, value, 4, _headerBottom, 11.9, 0.7, 9, false);
            _headerBottom += 0.9;
            reportHeader.Height = Unit.Cm(_headerBottom + 0.3);
            return valueTextBox;
        }

        /// <summary>
        /// Renders the report to the temporary PDF the viewer shows and then listens for the viewer's
        /// print and close messages.
        /// </summary>
        protected void Render()
        {
            _reportPrinter.PrintToPdf(this);
            _classFactory.Managers.MessageManager().Subscribe<FixedReportPrintMessage>(OnFixedReportPrint);
            _classFactory.Managers.MessageManager().Subscribe<CloseViewMessage>(OnCloseView);
        }

        private void OnCloseView(CloseViewMessage msg)
        {
            _classFactory.Managers.MessageManager().Unsubscribe<FixedReportPrintMessage>(OnFixedReportPrint);
            _classFactory.Managers.MessageManager().Unsubscribe<CloseViewMessage>(OnCloseView);
            Dispose();
        }

        private void OnFixedReportPrint(FixedReportPrintMessage msg)
        {
            if (msg.FixedReportType == _type)
            {
                // A cancelled printer dialog gives null, and nothing is printed.
                var printerSettings = (PrinterSettings)IoCContainer.IoC.Resolve<IPrinterDialog>().ShowDialog();
                if (printerSettings != null)
                {
                    if (printerSettings.PrinterName == StringHelper.StringGroups.StringGroup_PrintDialog.SaveAsPDF)
                    {
                        IFile file = _classFactory.Dialogs.GenerateSaveDialog().SaveIFileDialog("", StringHelper.StringGroups.StringGroup_FileFilters.PDFFiles);
                        if (file != null)
                        {
                            _reportPrinter.PrintToPdf(this, file);
                        }
                    }
                    else
                    {
                        _reportPrinter.PrintOnStandardPrinter(this, printerSettings);
                    }
                }
            }
        }
    }
}
