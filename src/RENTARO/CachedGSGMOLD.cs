/*
 * Wraps the GSGMOLD report so that a Crystal Reports cache can create and reuse it through
 * ICachedReport. Its cache policy is fixed. Every setter throws its value away, so caching stays
 * on, logon info is never shared and the timeout always stays at the library default. CreateReport
 * builds a new GSGMOLD on each call and hands over this component's Site.
 */
namespace POS.RENTARO {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    
    
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedGSGMOLD : Component, ICachedReport {
        
        public CachedGSGMOLD() {
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual ReportDocument CreateReport() {
            // Passes this component's Site on to the report, so the report shares the same
            // design-time container as its wrapper.
            return new GSGMOLD() { Site = this.Site };
        }
        
        /// <summary>
        /// Returns null for every request, so this wrapper adds no request-specific cache key.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            return null;
        }
    }
}
