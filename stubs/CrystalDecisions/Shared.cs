// Stand-in for the Crystal Reports runtime, which no registry here serves: the shared types that
// Retail.Printing calls. See Engine.cs for the engine itself.
using System;

namespace CrystalDecisions.Shared
{
    /// <summary>The value kinds a layout's parameter can have.</summary>
    public enum ParameterValueKind
    {
        StringParameter,
        BooleanParameter
    }

    /// <summary>The formats a report exports to.</summary>
    public enum ExportFormatType
    {
        PortableDocFormat
    }

    /// <summary>How a printer prints on both sides.</summary>
    public enum PrinterDuplex
    {
        Default,
        Simplex
    }

    /// <summary>Page margins in twips (1/1440 inch, about 567 a centimetre).</summary>
    public struct PageMargins
    {
        public int leftMargin;
        public int topMargin;
        public int rightMargin;
        public int bottomMargin;
    }

    /// <summary>A parameter of a report.</summary>
    public interface IParameterField
    {
        string Name { get; }

        ParameterValueKind ParameterValueType { get; }

        /// <summary>The subreport that holds the parameter; empty for the main report.</summary>
        string ReportName { get; }
    }

    /// <summary>A parameter of a report and the value it was given.</summary>
    public class ParameterField : IParameterField
    {
        public string Name { get; internal set; }

        public ParameterValueKind ParameterValueType { get; internal set; }

        public string ReportName { get; internal set; } = "";

        internal object Value;
    }

    /// <summary>Layout options of a print job; the stand-in prints its own plain layout.</summary>
    public class PrintLayoutSettings
    {
    }

    /// <summary>Export options; named by the typed layouts' toolbox bitmap.</summary>
    public class ExportOptions
    {
    }

    /// <summary>The request a cached report is made for.</summary>
    public class RequestContext
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;

    /// <summary>A factory that a report cache uses to make reports.</summary>
    public interface ICachedReport
    {
        bool IsCacheable { get; set; }

        bool ShareDBLogonInfo { get; set; }

        TimeSpan CacheTimeOut { get; set; }

        ReportDocument CreateReport();

        string GetCustomizedCacheKey(RequestContext request);
    }

    /// <summary>Defaults of the report cache.</summary>
    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(10);
    }
}

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>Holds the namespace of the viewer controls, which nothing here shows.</summary>
    internal static class NamespaceDoc
    {
    }
}
