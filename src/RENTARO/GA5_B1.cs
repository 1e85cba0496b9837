/*
 * Gives typed access to a report layout embedded in the assembly as GA5-B1.rpt, with a companion
 * component that creates instances of it for the report cache. GA5_B1 derives from ReportClass,
 * which locates the layout through the resource names defined here. Its properties read the
 * layout's 33 sections and two parameter fields by position. CachedGA5_B1 implements ICachedReport
 * with fixed settings: caching allowed, logon details not shared, the library's default timeout
 * and no custom key. Its CreateReport builds a new GA5_B1 on each call.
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
    /// Sections and parameters are fetched by index on every read rather than stored. Each getter
    /// therefore reflects the currently loaded layout, but returns a different item if that
    /// layout's order changes.
    /// </summary>
    public class GA5_B1 : ReportClass
    {
      public GA5_B1() { }

      /// <summary>
      /// The short file name; ReportClass pairs it with FullResourceName to load the embedded
      /// layout, and assignments are ignored.
      /// </summary>
      public override string ResourceName
      {
        get { return "GA5-B1.rpt";}
        set {}
      }
      /// <summary>
      /// Fixed at true; the setter does nothing.
      /// </summary>
      public override bool NewGenerator { get { return true; } set {} }

      public override string FullResourceName
      {
        // This must equal the namespace plus ResourceName: "POS.RENTARO." + "GA5-B1.rpt".
        // Renaming the file or the namespace means changing both strings.
        get { return "POS.RENTARO.GA5-B1.rpt";}
        set {}
      }

      /// <summary>
      /// Accessors run from index 0 to 32, one per section in layout order. The layout must keep at
      /// least 33 sections in this sequence for every name to reach the section it was created for.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section Section1 { get {return ReportDefinition.Sections[0]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportHeaderSection3 { get {return ReportDefinition.Sections[1]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportHeaderSection2 { get {return ReportDefinition.Sections[2]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section Section2 { get {return ReportDefinition.Sections[3]; } }

      /// <summary>
      /// Indexes 4 through 8 hold five page header sections. The numbers in their names (6, 7, 3,
      /// 2, 4) are not in index order, so rely on the index when choosing one.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section PageHeaderSection6 { get {return ReportDefinition.Sections[4]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section PageHeaderSection7 { get {return ReportDefinition.Sections[5]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section PageHeaderSection3 { get {return ReportDefinition.Sections[6]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section PageHeaderSection2 { get {return ReportDefinition.Sections[7]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section PageHeaderSection4 { get {return ReportDefinition.Sections[8]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section GroupHeaderSection1 { get {return ReportDefinition.Sections[9]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section Section3 { get {return ReportDefinition.Sections[10]; } }

      /// <summary>
      /// DetailSection2 at index 11 lies between Section3 and GroupFooterSection1 in layout order.
      /// Inserting a section before it moves this and every later index by one.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section DetailSection2 { get {return ReportDefinition.Sections[11]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section GroupFooterSection1 { get {return ReportDefinition.Sections[12]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section Section4 { get {return ReportDefinition.Sections[13]; } }

      /// <summary>
      /// Indexes 14 through 31 are eighteen report footer sections whose numbered names run out of
      /// order (2, 17, 18, 12, 20, 8 and so on). Adding or removing one in the designer means
      /// renumbering every accessor after it.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection2 { get {return ReportDefinition.Sections[14]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection17 { get {return ReportDefinition.Sections[15]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection18 { get {return ReportDefinition.Sections[16]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection12 { get {return ReportDefinition.Sections[17]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection20 { get {return ReportDefinition.Sections[18]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection8 { get {return ReportDefinition.Sections[19]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection21 { get {return ReportDefinition.Sections[20]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection19 { get {return ReportDefinition.Sections[21]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection9 { get {return ReportDefinition.Sections[22]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection10 { get {return ReportDefinition.Sections[23]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection11 { get {return ReportDefinition.Sections[24]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection13 { get {return ReportDefinition.Sections[25]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection14 { get {return ReportDefinition.Sections[26]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection15 { get {return ReportDefinition.Sections[27]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection16 { get {return ReportDefinition.Sections[28]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection3 { get {return ReportDefinition.Sections[29]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection5 { get {return ReportDefinition.Sections[30]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section ReportFooterSection6 { get {return ReportDefinition.Sections[31]; } }

      /// <summary>
      /// Index 32 is the highest section index read here; a layout with fewer than 33 sections
      /// leaves this index invalid.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public Section Section5 { get {return ReportDefinition.Sections[32]; } }

      /// <summary>
      /// Header is read as parameter field 0 and SNO as field 1; reordering parameters in the
      /// layout swaps which one each property returns.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public IParameterField Parameter_Header { get {return DataDefinition.ParameterFields[0]; } }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public IParameterField Parameter_SNO { get {return DataDefinition.ParameterFields[1]; } }
    }

    /// <summary>
    /// The bitmap attribute only sets the component's toolbox icon in a designer.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedGA5_B1 : Component, CrystalDecisions.ReportSource.ICachedReport
    {
      public CachedGA5_B1() {}

      /// <summary>
      /// Returning true permits caching of built reports; because the setter is empty, assignment
      /// cannot turn this off.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public virtual bool IsCacheable
      {
        get { return true; }
        set {}
      }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public virtual bool ShareDBLogonInfo
      {
        get { return false; }
        set {}
      }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
      public virtual System.TimeSpan CacheTimeOut
      {
        get { return CachedReportConstants.DEFAULT_TIMEOUT; }
        set {}
      }

      /// <summary>
      /// Creates a brand-new GA5_B1 on every call, so this method never hands the same instance to
      /// two callers.
      /// </summary>
      public virtual ReportDocument CreateReport()
      {
        GA5_B1 rpt = new GA5_B1();
        // Copying Site hands this component's container, if it is sited, to the new report.
        rpt.Site = Site;
        return rpt;
      }

      /// <summary>
      /// Null means no customized cache key is supplied for the request.
      /// </summary>
      public virtual string GetCustomizedCacheKey(RequestContext request) { return null; }
    }
}
