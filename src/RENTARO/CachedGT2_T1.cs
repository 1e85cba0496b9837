/*
 * Wraps the GT2_T1 report in a component that meets the Crystal Reports ICachedReport contract, so
 * a report source can ask it for new report instances. Its cache settings are fixed: caching on,
 * logon info not shared, and the timeout taken from CachedReportConstants. Writes to these
 * settings are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace POS.RENTARO
{
    [ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedGT2_T1 : Component, ICachedReport
    {
        public CachedGT2_T1()
        {
        }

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
        public virtual System.TimeSpan CacheTimeOut
        {
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        public virtual ReportDocument CreateReport()
        {
            // Each call builds a new report and gives it this component's Site, so both sit in the
            // same container.
            GT2_T1 rpt = new GT2_T1();
            rpt.Site = this.Site;
            return rpt;
        }

        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Null here means no key is built from the request.
            string key = null;
            return key;
        }
    }
}
