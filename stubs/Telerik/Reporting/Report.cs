// Stand-in for the reporting library's report (not served by any registry): its sections, groups,
// data source, page settings, parameters and style sheet; Processing renders it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Drawing.Printing;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    public class PageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public SizeU PaperSize { get; set; }
        public MarginsU Margins { get; set; } = new MarginsU(Unit.Inch(1), Unit.Inch(1), Unit.Inch(1), Unit.Inch(1));
        public bool Landscape { get; set; }
        public int ColumnCount { get; set; } = 1;
        public bool ContinuousPaper { get; set; }
    }

    public class ReportParameter
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; }
    }

    public class Report : ReportItemBase, IReportDocument, ISupportInitialize, IDisposable
    {
        public object DataSource { get; set; }
        public List<Group> Groups { get; } = new List<Group>();
        public PageSettings PageSettings { get; } = new PageSettings();
        public List<ReportParameter> ReportParameters { get; } = new List<ReportParameter>();
        public List<StyleRule> StyleSheet { get; } = new List<StyleRule>();
        public UnitType UnitOfMeasure { get; set; } = UnitType.Cm;
        public Unit Width { get; set; }
        public CultureInfo Culture { get; set; }
        public bool IsDisposed { get; private set; }

        /// <summary>Raised when the report is processed without a data source.</summary>
        public event EventHandler NeedDataSource;

        protected virtual void OnNeedDataSource(object sender, EventArgs e)
        {
            NeedDataSource?.Invoke(sender, e);
        }

        internal void RaiseNeedDataSource()
        {
            OnNeedDataSource(this, EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }

    /// <summary>A set of reports; the program only derives from it.</summary>
    public class ReportBook : IReportDocument
    {
    }

    /// <summary>Lets Processing call a business object's method, or make an item of a type, for the data.</summary>
    public class ObjectDataSource
    {
        public string Name { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
    }

    public class ParameterCollection : Dictionary<string, object>
    {
    }

    public abstract class ReportSource
    {
        public ParameterCollection Parameters { get; } = new ParameterCollection();
    }

    /// <summary>A report object in memory, with the parameter values to render it with.</summary>
    public class InstanceReportSource : ReportSource
    {
        public IReportDocument ReportDocument { get; set; }
    }
}
