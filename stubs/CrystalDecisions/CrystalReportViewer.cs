// Crystal Reports stand-in (not SAP's code): a viewer that shows a report's data tables and parameter values in grids, one tab each; printing and exporting are not offered.
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// This stub's enum has only None; Crystal Reports' ToolPanelViewType also offers GroupTree and
    /// ParameterPanel.
    /// </summary>
    public enum ToolPanelViewType { None }

    public class CrystalReportViewer : UserControl
    {
        readonly Label title = new Label();
        readonly TabControl tabs = new TabControl();
        object reportSource;

        public CrystalReportViewer()
        {
            title.Dock = DockStyle.Top;
            title.Height = 24;
            title.TextAlign = ContentAlignment.MiddleLeft;
            title.Font = new Font(FontFamily.GenericSansSerif, 10F, FontStyle.Bold);
            tabs.Dock = DockStyle.Fill;
            tabs.SelectedIndexChanged += (s, e) => FitColumns();
            Controls.Add(tabs);
            Controls.Add(title);
        }

        public int ActiveViewIndex { get; set; }
        /// <summary>
        /// These are only stored here and change nothing on screen; in Crystal Reports they show or
        /// hide the viewer's close button, logo and refresh button.
        /// </summary>
        public bool ShowCloseButton { get; set; }
        public bool ShowLogo { get; set; }
        public bool ShowRefreshButton { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public int ToolPanelWidth { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; RefreshReport(); }
        }

        /// <summary>Shows the report's tables (then its subreports' tables) and a tab of its parameter values.</summary>
        public void RefreshReport()
        {
            tabs.TabPages.Clear();
            ReportDocument doc = reportSource as ReportDocument;
            title.Text = doc == null ? "" : doc.ReportName;
            if (doc == null) return;
            DataTable parameters = new DataTable("Parameters");
            parameters.Columns.Add("Parameter");
            parameters.Columns.Add("Value");
            Add(doc, "", parameters);
            for (int i = 0; i < doc.Subreports.List.Count; i++)
                Add(doc.Subreports.List[i], "Subreport " + (i + 1) + ": ", parameters);
            AddTab("Parameters", parameters);
            FitColumns();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            FitColumns();
        }

        // Columns of a grid that was hidden when filled are sized when it is shown.
        void FitColumns()
        {
            if (tabs.SelectedTab != null)
                ((DataGridView)tabs.SelectedTab.Controls[0]).AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        void Add(ReportDocument doc, string prefix, DataTable parameters)
        {
            foreach (DataTable t in doc.Tables)
                AddTab(prefix + (string.IsNullOrEmpty(t.TableName) ? "Data" : t.TableName) + " (" + t.Rows.Count + ")", t);
            foreach (ParameterFieldDefinition p in doc.DataDefinition.ParameterFields)
                parameters.Rows.Add(prefix + p.Name, p.CurrentValue);
        }

        void AddTab(string text, DataTable table)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.DataSource = table;
            TabPage page = new TabPage(text);
            page.Controls.Add(grid);
            tabs.TabPages.Add(page);
        }
    }
}
