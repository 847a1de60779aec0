/*
 * Pairs the embedded Crystal Reports layout "Report7.rpt" with a typed ReportClass subclass and a
 * component that creates it for report caching. Report7 names the resource for the base class to
 * load. Its section and parameter accessors index the loaded definition by fixed position, so they
 * stay correct only while the .rpt keeps that order. CachedReport7 implements ICachedReport: its
 * properties return constants whose setters do nothing, and CreateReport returns a new Report7
 * carrying the factory's Site.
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
/// Stores nothing itself; each accessor asks the base class's ReportDefinition or DataDefinition
/// afresh.
/// </summary>
public class Report7 : ReportClass
{
  public Report7() : base()
  {}
  
  public override string ResourceName
  {
    get
    {
      return "Report7.rpt";
    }
    // Empty setter: the resource name is fixed at the literal above.
    set
    {/* Do nothing */}
  }
  
  /// <summary>
  /// Constant true, with assignments dropped like the other overrides.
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
  /// Embedded resource name built from this namespace and "Report7.rpt"; if the layout file is
  /// renamed or relocated, this string and ResourceName must both change.
  /// </summary>
  public override string FullResourceName
  {
    get
    {
      return "Retail.Printing.Reports.All.A4.Report7.rpt";
    }
    set
    {/* Do nothing */}
  }  
  
  /// <summary>
  /// Hidden from the designer's property grid and from serialization, because the value comes
  /// straight from the loaded layout and has nothing to save.
  /// </summary>
  [Browsable(false)]
  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
  public Section Section1
  {
    get
    {
      // Positional lookup: index 0 is whatever the layout lists first, and changing the section
      // order in the .rpt silently changes what each of these properties returns.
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
      // The name reflects only the current layout; the getter returns the third section (index 2),
      // whatever its kind.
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
      // Index 7 is the highest section read, so the layout must contain at least eight sections.
      return this.ReportDefinition.Sections[7];
    }
  }
  
  /// <summary>
  /// Parameter accessors use indexes 0 to 18 in declaration order, and the field's name is never
  /// checked, so the order in the .rpt must match this list.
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
      // Index 18, the nineteenth parameter, so all accessors work only when the layout defines 19
      // or more parameter fields.
      return this.DataDefinition.ParameterFields[18];
    }
  }
  
}
  
/// <summary>
/// The toolbox picture is the "report.bmp" resource from the assembly containing ExportOptions.
/// </summary>
[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
public class CachedReport7 : System.ComponentModel.Component, ICachedReport
{
  public CachedReport7() : base()
  {}
  
  /// <summary>
  /// Fixed at true, and the setter ignores assignments, so this report always reports itself as
  /// cacheable.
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
  /// Fixed at false, so database logon details are not shared for reports built here.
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
  
  /// <summary>
  /// Always the library's default timeout; other values are discarded.
  /// </summary>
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
  /// Creates a separate Report7 on each call, so no document instance is reused between callers.
  /// </summary>
  public virtual ReportDocument CreateReport()
  {
    Report7 rpt = new Report7();
    // Hands over the factory's Site, which is null when the component is not sited, so the report
    // ends up in the same container as the factory.
    rpt.Site = this.Site;
    return rpt;
  }
  
  /// <summary>
  /// Null for every request, so no custom cache key is supplied by this class.
  /// </summary>
  public virtual string GetCustomizedCacheKey(RequestContext request)
  {
    return null;
  }
}
}
