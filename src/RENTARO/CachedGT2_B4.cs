/*
 * Wraps the GT2_B4 report so that a viewer accepting ICachedReport can get a new report instance
 * and its cache settings from one component. CreateReport builds the report and hands it this
 * component's Site. The other members return fixed values, and their setters ignore whatever is
 * assigned.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System;
using System.ComponentModel;
using System.Drawing;

namespace POS.RENTARO {
    
    /// <summary>
    /// This is a report object that implements ICachedReport and can be cached
    ///  by the CrystalReportViewer to save the report to the viewer session.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedGT2_B4 : Component, ICachedReport {
        
        public CachedGT2_B4() {
        }
        
        /// <summary>
        /// Always returns true, and the empty setter drops any value, so this property cannot turn
        /// caching off.
        /// </summary>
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

        /// <summary>
        /// Each call returns a new GT2_B4. Copying Site places the report in the same container as
        /// this component, so both reach the same site services.
        /// </summary>
        public virtual ReportDocument CreateReport() {
            GT2_B4 rpt = new GT2_B4();
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            String key = null;
            return key;
        }
    }
}
