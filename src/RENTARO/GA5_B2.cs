/*
 * Binds the GA5-B2.rpt layout, embedded in the assembly, to a typed report class, so code can
 * reach its sections and parameters by name instead of by position. Every named property is a thin
 * getter that indexes into the inherited ReportDefinition.Sections or
 * DataDefinition.ParameterFields, and none caches the result in a field. CachedGA5_B2 builds
 * instances of this class for report caching. The positions are fixed in the code, so they hold
 * only while the .rpt keeps the same number and order of sections and parameters. Rearranging
 * bands in the layout without updating these indexes makes each name point at a different section.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace POS.RENTARO
{
	/// <summary>
	/// All layout and data state lives in the inherited ReportClass. This class adds only the
	/// resource names that locate the layout and named shortcuts into it.
	/// </summary>
	public class GA5_B2 : CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		/// <summary>
		/// Nothing is loaded here; the section and parameter getters read the report's definitions
		/// only when called.
		/// </summary>
		public GA5_B2()
		{
		}

		public override string ResourceName
		{
			// Short file name of the layout; it keeps the hyphen even though the class name uses
			// an underscore.
			get { return "GA5-B2.rpt";  }
			// Assignments are dropped, so every instance points at the same layout.
			set {  }
		}

		public override bool NewGenerator
		{
			// Fixed at true; the empty setter below ignores any value assigned.
			get { return true; }
			set { }
		}

		public override string FullResourceName
		{
			// An embedded resource's manifest name is the default namespace followed by the file
			// name. A changed namespace or a renamed .rpt file without a matching change here
			// leaves the layout unfound.
			get { return "POS.RENTARO.GA5-B2.rpt";  }
			set {  }
		}


		/// <summary>
		/// Hidden from the property grid and kept out of designer-generated code, as for every
		/// section and parameter property below; they are read-only views, so nothing should be
		/// serialized.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				// Index 0 is the first section in the layout's band order. Each getter below uses
				// the next index, 0 through 52 with no gaps.
				return this.ReportDefinition.Sections[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection3
		{
			get
			{
				// The number in a property name does not follow position: ReportHeaderSection3
				// sits at index 1, ahead of ReportHeaderSection2 at index 2.
				return this.ReportDefinition.Sections[1];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportHeaderSection2
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				// A generically named section at index 3, between the report headers and the page
				// headers; the code does not check which kind of band it is.
				return this.ReportDefinition.Sections[3];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection6
		{
			get
			{
				// Page headers take indexes 4 to 8, again in the order 6, 7, 3, 2, 4 by name, not
				// by number.
				return this.ReportDefinition.Sections[4];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection7
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection3
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection2
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section PageHeaderSection4
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
		{
			get
			{
				// The group header, detail and group footer sit at 9, 11 and 12, with Section3
				// between the header and the detail at 10.
				return this.ReportDefinition.Sections[9];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[10];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section DetailSection2
		{
			get
			{
				return this.ReportDefinition.Sections[11];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
		{
			get
			{
				return this.ReportDefinition.Sections[12];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection4
		{
			get
			{
				// Report footers fill indexes 13 to 28. Their name numbers jump around, 4, then 29
				// to 37, then 26 to 28, then 38 to 40, so position must be checked against the
				// layout, not inferred from the name.
				return this.ReportDefinition.Sections[13];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection29
		{
			get
			{
				return this.ReportDefinition.Sections[14];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection30
		{
			get
			{
				return this.ReportDefinition.Sections[15];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection31
		{
			get
			{
				return this.ReportDefinition.Sections[16];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection32
		{
			get
			{
				return this.ReportDefinition.Sections[17];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection33
		{
			get
			{
				return this.ReportDefinition.Sections[18];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection34
		{
			get
			{
				return this.ReportDefinition.Sections[19];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection35
		{
			get
			{
				return this.ReportDefinition.Sections[20];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection36
		{
			get
			{
				return this.ReportDefinition.Sections[21];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection37
		{
			get
			{
				return this.ReportDefinition.Sections[22];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection26
		{
			get
			{
				return this.ReportDefinition.Sections[23];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection27
		{
			get
			{
				return this.ReportDefinition.Sections[24];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection28
		{
			get
			{
				return this.ReportDefinition.Sections[25];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection38
		{
			get
			{
				return this.ReportDefinition.Sections[26];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection39
		{
			get
			{
				return this.ReportDefinition.Sections[27];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection40
		{
			get
			{
				return this.ReportDefinition.Sections[28];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				// Section4 at index 29 splits the report footers into two runs; the second run
				// starts at 30.
				return this.ReportDefinition.Sections[29];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection22
		{
			get
			{
				// Indexes 30 to 51 are report footers as well, with name numbers out of order: for
				// example ReportFooterSection7 is at 31 and ReportFooterSection2 at 32.
				return this.ReportDefinition.Sections[30];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection7
		{
			get
			{
				return this.ReportDefinition.Sections[31];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2
		{
			get
			{
				return this.ReportDefinition.Sections[32];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection17
		{
			get
			{
				return this.ReportDefinition.Sections[33];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection18
		{
			get
			{
				return this.ReportDefinition.Sections[34];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection12
		{
			get
			{
				return this.ReportDefinition.Sections[35];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection24
		{
			get
			{
				return this.ReportDefinition.Sections[36];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection25
		{
			get
			{
				return this.ReportDefinition.Sections[37];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection20
		{
			get
			{
				// ReportFooterSection20 at 38 and ReportFooterSection8 at 39 show again that a
				// higher name number may come earlier.
				return this.ReportDefinition.Sections[38];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection8
		{
			get
			{
				return this.ReportDefinition.Sections[39];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection21
		{
			get
			{
				return this.ReportDefinition.Sections[40];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection19
		{
			get
			{
				return this.ReportDefinition.Sections[41];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection9
		{
			get
			{
				return this.ReportDefinition.Sections[42];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection10
		{
			get
			{
				return this.ReportDefinition.Sections[43];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection11
		{
			get
			{
				return this.ReportDefinition.Sections[44];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection13
		{
			get
			{
				// Footers 13 to 16 by name occupy 45 to 48 in sequence, followed by 3, 5 and 6 at
				// 49 to 51.
				return this.ReportDefinition.Sections[45];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection14
		{
			get
			{
				return this.ReportDefinition.Sections[46];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection15
		{
			get
			{
				return this.ReportDefinition.Sections[47];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection16
		{
			get
			{
				return this.ReportDefinition.Sections[48];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection3
		{
			get
			{
				return this.ReportDefinition.Sections[49];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection5
		{
			get
			{
				return this.ReportDefinition.Sections[50];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection6
		{
			get
			{
				return this.ReportDefinition.Sections[51];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				// Index 52 is the last of 53 positions. Nothing here checks the section count, so
				// a layout with fewer sections makes this getter index past the end.
				return this.ReportDefinition.Sections[52];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_Header
		{
			get
			{
				// Index 0 in the layout's parameter list; which parameter this is depends only on
				// the order stored in the .rpt, not on the property name.
				return this.DataDefinition.ParameterFields[0];
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.Shared.IParameterField Parameter_SNO
		{
			get
			{
				// Index 1 is the second and last parameter reached by name; a layout whose
				// parameter list is reordered makes these two getters return each other's fields.
				return this.DataDefinition.ParameterFields[1];
			}
		}
	}
}
