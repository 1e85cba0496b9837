/*
 * Gives typed access to a report layout embedded in the assembly as GA4-B2SET.rpt, plus a
 * component that builds new copies of it for caching. GA4_B2SET inherits ReportClass, which
 * locates the layout through the two resource names declared here. Its remaining properties read
 * sections and parameter fields from that layout by position. CachedGA4_B2SET implements
 * ICachedReport, supplying fixed cache settings and a CreateReport method that returns a fresh
 * GA4_B2SET each time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace POS.RENTARO
{  
    /// <summary>
    /// Every accessor in this class is a fixed index into the loaded layout, so it stays correct
    /// only while the .rpt keeps the same count and order of sections and parameters.
    /// </summary>
    public class GA4_B2SET : ReportClass
    {
      public GA4_B2SET() { }

      /// <summary>
      /// ReportClass uses this together with FullResourceName to find the embedded layout; the
      /// empty setter discards any assigned value.
      /// </summary>
      public override string ResourceName
      {
        get { return "GA4-B2SET.rpt";}
        set {}
      }
      public override bool NewGenerator { get { return true; } set {} }

      public override string FullResourceName
      {
        // This must equal the namespace plus ResourceName: "POS.RENTARO." + "GA4-B2SET.rpt".
        // Renaming the file or the namespace means changing both strings.
        get { return "POS.RENTARO.GA4-B2SET.rpt";}
        set {}
      }

      /// <summary>
      /// Index 0 is the first section in layout order, and the 19 accessors here cover indexes 0
      /// through 18. Adding, removing or reordering sections in the designer shifts which section
      /// each name returns.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section Section1 { get {return ReportDefinition.Sections[0]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportHeaderSection3 { get {return ReportDefinition.Sections[1]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section PageHeaderSection4 { get {return ReportDefinition.Sections[2]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section GroupHeaderSection1 { get {return ReportDefinition.Sections[3]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section Section3 { get {return ReportDefinition.Sections[4]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section GroupFooterSection1 { get {return ReportDefinition.Sections[5]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section Section4 { get {return ReportDefinition.Sections[6]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection3 { get {return ReportDefinition.Sections[7]; } }

      /// <summary>
      /// The numbers in these names do not follow index order: footer 8 sits at index 8, ahead of
      /// footers 4 and 5. Match properties to sections by index, not by name.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection8 { get {return ReportDefinition.Sections[8]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection4 { get {return ReportDefinition.Sections[9]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection5 { get {return ReportDefinition.Sections[10]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection9 { get {return ReportDefinition.Sections[11]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection10 { get {return ReportDefinition.Sections[12]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection14 { get {return ReportDefinition.Sections[13]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection11 { get {return ReportDefinition.Sections[14]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection12 { get {return ReportDefinition.Sections[15]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection6 { get {return ReportDefinition.Sections[16]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection2 { get {return ReportDefinition.Sections[17]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section Section5 { get {return ReportDefinition.Sections[18]; } }

      /// <summary>
      /// Header is the first parameter field and SNO the second, so values set through these
      /// accessors land on whatever parameters hold those positions in the layout.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public IParameterField Parameter_Header { get {return DataDefinition.ParameterFields[0]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public IParameterField Parameter_SNO { get {return DataDefinition.ParameterFields[1]; } }
    }

    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedGA4_B2SET : Component, CrystalDecisions.ReportSource.ICachedReport
    {
      public CachedGA4_B2SET() {}

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public virtual bool IsCacheable
      {
        get { return true; }
        set {}
      }

      /// <summary>
      /// Returning false asks that database logon details not be shared across cached copies.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public virtual bool ShareDBLogonInfo
      {
        get { return false; }
        set {}
      }

      /// <summary>
      /// Uses the library's default timeout; because the setter ignores values, a different timeout
      /// needs a change to this getter.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public virtual System.TimeSpan CacheTimeOut
      {
        get { return CachedReportConstants.DEFAULT_TIMEOUT; }
        set {}
      }

      /// <summary>
      /// Builds a new report on each call rather than handing back a stored one, so callers of this
      /// method never share an instance.
      /// </summary>
      public virtual ReportDocument CreateReport()
      {
        GA4_B2SET rpt = new GA4_B2SET();
        // Passes this component's container context, if any, on to the new report.
        rpt.Site = Site;
        return rpt;
      }

      /// <summary>
      /// Returning null supplies no customized cache key for the request.
      /// </summary>
      public virtual string GetCustomizedCacheKey(RequestContext request) { return null; }
    }
}
