/*
 * Wraps the embedded Crystal Reports layout "Report6.en.ar.rpt" in a typed report class and a
 * cacheable factory for it. Report6enar tells the ReportClass base which embedded resource to
 * load. It then exposes the loaded definition's sections and parameter fields by fixed position,
 * so each accessor depends on the layout keeping that order. CachedReport6enar implements
 * ICachedReport: each CreateReport call builds a fresh Report6enar and hands it this component's
 * Site. Its fixed properties mark the report as cacheable, with the library default timeout and no
 * shared database logon details.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;


namespace Retail.Printing.Reports.All.A4
{
/// <summary>
/// Holds no fields of its own; every accessor below reads the base class's ReportDefinition or
/// DataDefinition on each call.
/// </summary>
public class Report6enar : ReportClass
{
  public Report6enar() : base()
  {}
  
  public override string ResourceName
  {
    get
    {
      return "Report6.en.ar.rpt";
    }
    // Assigned values are discarded, so the name cannot be changed at run time.
    set
    {/* Do nothing */}
  }
  
  /// <summary>
  /// Fixed at true; as with the other overrides, the setter ignores assignments.
  /// </summary>
  public override bool NewGenerator
  {
    get
    {
      return true;
    }
    set
    {/* Do nothing */}
  }
  
  /// <summary>
  /// Namespace-qualified name of the embedded .rpt, ending in the same file name that ResourceName
  /// returns; renaming or moving the layout means changing both strings.
  /// </summary>
  public override string FullResourceName
  {
    get
    {
      return "Retail.Printing.Reports.All.A4.Report6.en.ar.rpt";
    }
    set
    {/* Do nothing */}
  }  
  
  /// <summary>
  /// These attributes keep the accessor out of the property grid and out of designer-serialized
  /// code, since it only reads from the loaded definition and has nothing to persist.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Section Section1
  {
    get
    {
      // Sections are looked up by position, not by name, so adding, removing or reordering
      // sections in the .rpt changes what each of these eight properties returns.
      return this.ReportDefinition.Sections[0];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Section Section2
  {
    get
    {
      return this.ReportDefinition.Sections[1];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Section PageHeaderSection1
  {
    get
    {
      return this.ReportDefinition.Sections[2];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Section Section3
  {
    get
    {
      return this.ReportDefinition.Sections[3];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Section Section4
  {
    get
    {
      return this.ReportDefinition.Sections[4];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Section ReportFooterSection1
  {
    get
    {
      // The two footer properties read indexes 5 and 6, and Section5 reads index 7, so the layout
      // needs at least eight sections for every accessor to resolve.
      return this.ReportDefinition.Sections[5];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Section ReportFooterSection2
  {
    get
    {
      return this.ReportDefinition.Sections[6];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Section Section5
  {
    get
    {
      return this.ReportDefinition.Sections[7];
    }
  }
  
  /// <summary>
  /// Parameters are also positional, using indexes 0 to 18 in the order declared here; a parameter
  /// added or moved in the .rpt shifts the results while the property names stay the same.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_CompanyName
  {
    get
    {
      return this.DataDefinition.ParameterFields[0];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_CompanyInfo
  {
    get
    {
      return this.DataDefinition.ParameterFields[1];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_CompanyName2
  {
    get
    {
      return this.DataDefinition.ParameterFields[2];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_CompanyInfo2
  {
    get
    {
      return this.DataDefinition.ParameterFields[3];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_CustomerInfo
  {
    get
    {
      return this.DataDefinition.ParameterFields[4];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_TitleLbl
  {
    get
    {
      return this.DataDefinition.ParameterFields[5];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_lblInvoiceDateTitle
  {
    get
    {
      return this.DataDefinition.ParameterFields[6];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_lblEmployeeTitle
  {
    get
    {
      return this.DataDefinition.ParameterFields[7];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_PurchaseInvNoTitle
  {
    get
    {
      return this.DataDefinition.ParameterFields[8];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_PurchaseInvDateTitle
  {
    get
    {
      return this.DataDefinition.ParameterFields[9];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_PurchaseInvNo
  {
    get
    {
      return this.DataDefinition.ParameterFields[10];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_PurchaseInvDate
  {
    get
    {
      return this.DataDefinition.ParameterFields[11];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_EinvoiceQR
  {
    get
    {
      return this.DataDefinition.ParameterFields[12];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_EInvoiceLbl
  {
    get
    {
      return this.DataDefinition.ParameterFields[13];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_Logo
  {
    get
    {
      return this.DataDefinition.ParameterFields[14];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_ShowTaxSummary
  {
    get
    {
      return this.DataDefinition.ParameterFields[15];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_ShowBarcode
  {
    get
    {
      return this.DataDefinition.ParameterFields[16];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_Notes
  {
    get
    {
      return this.DataDefinition.ParameterFields[17];
    }
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public CrystalDecisions.Shared.IParameterField Parameter_PrintHeader
  {
    get
    {
      // Index 18 is the nineteenth parameter, so the layout must define at least 19 parameter
      // fields.
      return this.DataDefinition.ParameterFields[18];
    }
  }
  
}
  
/// <summary>
/// The toolbox icon comes from the "report.bmp" resource in the assembly that defines
/// ExportOptions.
/// </summary>
[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
public class CachedReport6enar : System.ComponentModel.Component, ICachedReport
{
  public CachedReport6enar() : base()
  {}
  
  /// <summary>
  /// Always true, and the setter ignores assignments, so caching cannot be turned off per instance.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public virtual bool IsCacheable
  {
    get
    {
      return true;
    }
    set
    {/* do nothing */}
  }
  
  /// <summary>
  /// Always false, so reports from this factory do not share database logon details.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public virtual bool ShareDBLogonInfo
  {
    get
    {
      return false;
    }
    set
    {/* do nothing */}
  }
  
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public virtual System.TimeSpan CacheTimeOut
  {
    get
    {
      return CachedReportConstants.DEFAULT_TIMEOUT;
    }
    set {/* do nothing */}
  }
  
  /// <summary>
  /// Builds a new Report6enar on every call rather than returning a stored instance, so each caller
  /// gets its own document.
  /// </summary>
  public virtual ReportDocument CreateReport()
  {
    Report6enar rpt = new Report6enar();
    // Copies this component's Site so the report sits in the same container as the factory; an
    // unsited factory passes null.
    rpt.Site = this.Site;
    return rpt;
  }
  
  /// <summary>
  /// Returns null for every request, so this class adds nothing request-specific to the cache key.
  /// </summary>
  public virtual string GetCustomizedCacheKey(RequestContext request)
  {
    return null;
  }
}
}
