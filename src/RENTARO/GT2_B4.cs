/*
 * Binds the embedded Crystal Reports layout GT2-B4.rpt to a typed class, so callers can reach its
 * sections and its two parameter fields by name instead of by index. ReportClass loads the layout
 * through the resource names given below. Every section property reads ReportDefinition.Sections
 * at a fixed position from 0 to 34, so each one depends on the layout keeping the same section
 * order. The two parameter properties read DataDefinition.ParameterFields at positions 0 and 1 in
 * the same way.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;

namespace POS.RENTARO {
    /// <summary>
    /// The class stores nothing itself; every getter goes back to the loaded report definition on
    /// each access.
    /// </summary>
    public class GT2_B4 : ReportClass {
        public GT2_B4() {
        }
        
        /// <summary>
        /// Short file name of the layout. Its setter is empty, so the name cannot be changed at run
        /// time.
        /// </summary>
        public override string ResourceName {
            get {
                return "GT2-B4.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Fixed at true; assignments are ignored, as with the other overridden setters.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// This string has to match the manifest resource name of the embedded .rpt, which here is
        /// the namespace followed by the file name. If they differ, ReportClass has no layout to
        /// load.
        /// </summary>
        public override string FullResourceName {
            get {
                return "POS.RENTARO.GT2-B4.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Browsable(false) keeps these properties out of the property grid, and Hidden stops the
        /// designer from serializing them. Section1 is position 0, the first section of the layout.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                return ReportDefinition.Sections[0];
            }
        }
        
        /// <summary>
        /// The numeric suffixes do not follow position: ReportHeaderSection3 is index 1 and
        /// ReportHeaderSection2 is index 2. Go by the index, not the name, when matching a property
        /// to the layout.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection3 {
            get {
                return ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportHeaderSection2 {
            get {
                return ReportDefinition.Sections[2];
            }
        }
        
        /// <summary>
        /// Section2 sits at index 3, between the report header entries and the page header entries.
        /// Nothing in the code checks what kind of section any index holds.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return ReportDefinition.Sections[3];
            }
        }
        
        /// <summary>
        /// Six page header properties follow at indices 4 through 9, with suffixes in the order 6,
        /// 7, 3, 2, 4, 5.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection6 {
            get {
                return ReportDefinition.Sections[4];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection7 {
            get {
                return ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection3 {
            get {
                return ReportDefinition.Sections[6];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection2 {
            get {
                return ReportDefinition.Sections[7];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection4 {
            get {
                return ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section PageHeaderSection5 {
            get {
                return ReportDefinition.Sections[9];
            }
        }
        
        /// <summary>
        /// If a section is added or removed ahead of this point in the layout, this index and every
        /// later one shift by one. The property would then return a neighbouring section without
        /// raising any error here.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupHeaderSection1 {
            get {
                return ReportDefinition.Sections[10];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return ReportDefinition.Sections[11];
            }
        }
        
        /// <summary>
        /// The two detail sections are at indices 12 and 13; there is no DetailSection1 property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection2 {
            get {
                return ReportDefinition.Sections[12];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section DetailSection3 {
            get {
                return ReportDefinition.Sections[13];
            }
        }
        
        /// <summary>
        /// GroupFooterSection1 is index 14 and Section4 is index 15; together they close the run
        /// that started with GroupHeaderSection1 at index 10.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section GroupFooterSection1 {
            get {
                return ReportDefinition.Sections[14];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return ReportDefinition.Sections[15];
            }
        }
        
        /// <summary>
        /// Report footer properties run from index 16 to 33, with suffixes in no numeric order; for
        /// example, ReportFooterSection17 is at 17 and ReportFooterSection12 is at 19.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection2 {
            get {
                return ReportDefinition.Sections[16];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection17 {
            get {
                return ReportDefinition.Sections[17];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection18 {
            get {
                return ReportDefinition.Sections[18];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection12 {
            get {
                return ReportDefinition.Sections[19];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection20 {
            get {
                return ReportDefinition.Sections[20];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection8 {
            get {
                return ReportDefinition.Sections[21];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection21 {
            get {
                return ReportDefinition.Sections[22];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection19 {
            get {
                return ReportDefinition.Sections[23];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection9 {
            get {
                return ReportDefinition.Sections[24];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection10 {
            get {
                return ReportDefinition.Sections[25];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection11 {
            get {
                return ReportDefinition.Sections[26];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection13 {
            get {
                return ReportDefinition.Sections[27];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection14 {
            get {
                return ReportDefinition.Sections[28];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection15 {
            get {
                return ReportDefinition.Sections[29];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection16 {
            get {
                return ReportDefinition.Sections[30];
            }
        }
        
        /// <summary>
        /// ReportFooterSection3, 5 and 6 are the last three footer properties, at indices 31, 32
        /// and 33.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection3 {
            get {
                return ReportDefinition.Sections[31];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection5 {
            get {
                return ReportDefinition.Sections[32];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section ReportFooterSection6 {
            get {
                return ReportDefinition.Sections[33];
            }
        }
        
        /// <summary>
        /// Section5 at index 34 is the highest position read, so the layout needs at least 35
        /// sections for this getter to find one.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return ReportDefinition.Sections[34];
            }
        }
        
        /// <summary>
        /// Parameter_Header is parameter position 0, cast to the shared IParameterField interface.
        /// The position must match the parameter order defined in the layout.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_Header {
            get {
                return ((IParameterField)(DataDefinition.ParameterFields[0]));
            }
        }
        
        /// <summary>
        /// Position 1. Reordering the parameters in the layout would swap what Parameter_Header and
        /// Parameter_SNO return.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IParameterField Parameter_SNO {
            get {
                return ((IParameterField)(DataDefinition.ParameterFields[1]));
            }
        }
    }
}
