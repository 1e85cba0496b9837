/*
 * Creates GT3_B1SET report instances for a report cache and fixes that cache's settings for them.
 * CreateReport builds a fresh report on each call. The three setting properties return constants,
 * and their empty setters ignore any assignment. CacheTimeOut comes from
 * CachedReportConstants.DEFAULT_TIMEOUT. Database logon info is not shared.
 */
namespace POS.RENTARO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// The toolbox image is the report.bmp resource taken from the assembly that defines
    /// ExportOptions.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedGT3_B1SET : Component, ICachedReport
    {
        
        public CachedGT3_B1SET()
        {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            // No instance is kept or reused here, so every call returns a separate GT3_B1SET that
            // the caller owns.
            GT3_B1SET rpt = new GT3_B1SET();
            // Copying Site puts the new report in the same container site as this component.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // This always returns null, so this component supplies no request-specific cache key
            // of its own.
            string key = null;
            return key;
        }
    }
}
