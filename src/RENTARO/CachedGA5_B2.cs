/*
 * Wraps the GA5_B2 report in a designer component that implements ICachedReport, so each
 * CreateReport call hands out a fresh GA5_B2 while the cache settings it reports stay fixed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Windows.Forms;

namespace POS.RENTARO
{
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedGA5_B2 : Component, ICachedReport
	{

		public CachedGA5_B2()
		{
		}

		/// <summary>
		/// The three properties below discard assignments in their empty setters, so callers always
		/// read the same values.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get { return true; }
			set { }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get { return false; }
			set { }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { }
		}

		public virtual ReportDocument CreateReport()
		{
			GA5_B2 rpt = new GA5_B2();
			// The new report shares this component's Site, so both answer to the same container.
			rpt.Site = this.Site;
			
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// No request data shapes the key; the method always returns null.
			string key = null;

			return key;
		}
	}
}
