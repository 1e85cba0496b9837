/*
 * Exposes the embedded GT2-B8SET.rpt layout as a typed Crystal Reports document and pairs it with
 * a cache-aware factory component. GT2_B8SET names the embedded resource and maps fixed positions
 * in its section and parameter collections to named properties, so callers can reach a section or
 * set a parameter without indexing by hand. CachedGT2_B8SET implements ICachedReport: each
 * CreateReport call returns a new GT2_B8SET carrying the component's Site, while its cache
 * settings stay constant. Every mapping depends on the .rpt keeping its current section and
 * parameter order.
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
    /// Summary description for GT2_B8SET.
    /// </summary>
    public class GT2_B8SET : ReportClass
    {
        /// <summary>
        /// Nothing is set up here; the layout the report uses is named by the resource properties
        /// that follow.
        /// </summary>
        public GT2_B8SET() { }
        /// <summary>
        /// The file name uses a hyphen where the class name uses an underscore, so neither can be
        /// derived from the other; the empty setter keeps the name fixed.
        /// </summary>
        public override string ResourceName { get { return "GT2-B8SET.rpt"; } set { } }
        /// <summary>
        /// Always true; assignments are ignored like the other overridden properties here.
        /// </summary>
        public override bool NewGenerator { get { return true; } set { } }
        /// <summary>
        /// Namespace-qualified manifest name of the embedded .rpt, POS.RENTARO followed by
        /// GT2-B8SET.rpt; it has to match the name under which the layout is embedded in the
        /// assembly.
        /// </summary>
        public override string FullResourceName { get { return "POS.RENTARO.GT2-B8SET.rpt"; } set { } }
        /// <summary>
        /// Each section property returns the entry at a fixed index in ReportDefinition.Sections,
        /// starting with index 0 here; hiding it from the property grid and from designer
        /// serialization keeps generated code from persisting it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 { get { return this.ReportDefinition.Sections[0]; } }

        /// <summary>
        /// The number in a section name does not track its index: ReportHeaderSection3 sits at 1
        /// and ReportHeaderSection4 at 2, so go by the index when matching a property to the
        /// layout.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection3 { get { return this.ReportDefinition.Sections[1]; } }

        /// <summary>
        /// Uses the full DesignerSerializationVisibilityAttribute name, which C# treats as the same
        /// attribute as the shorter spelling used elsewhere.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection4 { get { return this.ReportDefinition.Sections[2]; } }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 { get { return this.ReportDefinition.Sections[3]; } }

        /// <summary>
        /// The page header run from index 4 to 15 follows layout order, which is why the names jump
        /// around: PageHeaderSection5, 12, 11, 8 and so on. Renaming these properties would not
        /// change which section each returns.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection5 { get { return this.ReportDefinition.Sections[4]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection12 { get { return this.ReportDefinition.Sections[5]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection11 { get { return this.ReportDefinition.Sections[6]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection8 { get { return this.ReportDefinition.Sections[7]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection7 { get { return this.ReportDefinition.Sections[8]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection3 { get { return this.ReportDefinition.Sections[9]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection9 { get { return this.ReportDefinition.Sections[10]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection10 { get { return this.ReportDefinition.Sections[11]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection6 { get { return this.ReportDefinition.Sections[12]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2 { get { return this.ReportDefinition.Sections[13]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection13 { get { return this.ReportDefinition.Sections[14]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection4 { get { return this.ReportDefinition.Sections[15]; } }

        /// <summary>
        /// Indices 16 to 20 run from the group header through Section3, the detail section and the
        /// group footer to Section4; the plain Section names give no hint of their role.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 { get { return this.ReportDefinition.Sections[16]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section3 { get { return this.ReportDefinition.Sections[17]; } }

        /// <summary>
        /// The detail section is at index 18, between Section3 and GroupFooterSection1.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection2 { get { return this.ReportDefinition.Sections[18]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 { get { return this.ReportDefinition.Sections[19]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section4 { get { return this.ReportDefinition.Sections[20]; } }

        /// <summary>
        /// Indices 21 to 50 hold thirty report footer sections. Their names skip around, for
        /// example ReportFooterSection23 at 22 and ReportFooterSection14 at 23, so adding or
        /// removing a footer in the layout shifts every later index and leaves these properties
        /// returning neighbouring sections.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection2 { get { return this.ReportDefinition.Sections[21]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection23 { get { return this.ReportDefinition.Sections[22]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection14 { get { return this.ReportDefinition.Sections[23]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection3 { get { return this.ReportDefinition.Sections[24]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection4 { get { return this.ReportDefinition.Sections[25]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection10 { get { return this.ReportDefinition.Sections[26]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection11 { get { return this.ReportDefinition.Sections[27]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection7 { get { return this.ReportDefinition.Sections[28]; } }

        /// <summary>
        /// ReportFooterSection29 through 36 sit at indices 29 through 36, the only run in this
        /// class where name and index agree.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection29 { get { return this.ReportDefinition.Sections[29]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection30 { get { return this.ReportDefinition.Sections[30]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection31 { get { return this.ReportDefinition.Sections[31]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection32 { get { return this.ReportDefinition.Sections[32]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection33 { get { return this.ReportDefinition.Sections[33]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection34 { get { return this.ReportDefinition.Sections[34]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection35 { get { return this.ReportDefinition.Sections[35]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection36 { get { return this.ReportDefinition.Sections[36]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection13 { get { return this.ReportDefinition.Sections[37]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection8 { get { return this.ReportDefinition.Sections[38]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection12 { get { return this.ReportDefinition.Sections[39]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection15 { get { return this.ReportDefinition.Sections[40]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection16 { get { return this.ReportDefinition.Sections[41]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection17 { get { return this.ReportDefinition.Sections[42]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection18 { get { return this.ReportDefinition.Sections[43]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection19 { get { return this.ReportDefinition.Sections[44]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection20 { get { return this.ReportDefinition.Sections[45]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection21 { get { return this.ReportDefinition.Sections[46]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection22 { get { return this.ReportDefinition.Sections[47]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection9 { get { return this.ReportDefinition.Sections[48]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection5 { get { return this.ReportDefinition.Sections[49]; } }

        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection6 { get { return this.ReportDefinition.Sections[50]; } }

        /// <summary>
        /// Section5 at index 51 is the last mapped section, so the layout must hold at least 52
        /// sections for every property here to resolve.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public Section Section5 { get { return this.ReportDefinition.Sections[51]; } }

        /// <summary>
        /// Parameters are mapped the same way, by position in DataDefinition.ParameterFields rather
        /// than by name.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_Header
        {
            get
            {
                // Index 0; reordering the parameters in the .rpt would swap what Parameter_Header
                // and Parameter_SNO return.
                return this.DataDefinition.ParameterFields[0];
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_SNO
        {
            get
            {
                // Index 1, the second parameter field; a layout with only one parameter has
                // nothing at this position.
                return this.DataDefinition.ParameterFields[1];
            }
        }
    }

    /// <summary>
    /// Factory for GT2_B8SET with the same fixed cache settings as the other cached wrappers; none
    /// of its properties can be changed because every setter is empty.
    /// </summary>
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedGT2_B8SET : Component, ICachedReport
    {
        public CachedGT2_B8SET()
        {
        }

        /// <summary>
        /// Always true, so reports built by CreateReport are offered for caching.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Always false; any value assigned is dropped.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Reads the shared CachedReportConstants.DEFAULT_TIMEOUT instead of holding its own value,
        /// so changing that constant changes every wrapper that returns it.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call constructs a separate GT2_B8SET, so callers never share one document
            // object through this method.
            GT2_B8SET rpt = new GT2_B8SET();
            // Copying Site gives the new report the same container and designer services as this
            // component; an unsited component passes null.
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // The request is never examined; every call yields a null key.
            string key = null;
            return key;
        }
    }
}
