// Crystal Reports stand-in (not SAP's code): report objects that keep the layout name, data tables and parameter values they are given; no .rpt is read or rendered.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    /// <summary>Named by the designer-generated report classes (ToolboxBitmap); holds nothing.</summary>
    public class ExportOptions { }

    public interface IParameterField { }

    public class RequestContext { }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;

    public interface ICachedReport
    {
        bool IsCacheable { get; set; }
        bool ShareDBLogonInfo { get; set; }
        TimeSpan CacheTimeOut { get; set; }
        ReportDocument CreateReport();
        string GetCustomizedCacheKey(RequestContext request);
    }

    public static class CachedReportConstants
    {
        public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(10);
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    /// <summary>A report: the layout's name, the data tables and the parameter values set on it, and its subreports.</summary>
    public class ReportDocument : Component
    {
        string fileName = "";
        internal readonly List<DataTable> Tables = new List<DataTable>();
        readonly DataDefinition dataDefinition = new DataDefinition();
        readonly ReportDefinition reportDefinition = new ReportDefinition();
        readonly Subreports subreports = new Subreports();

        /// <summary>Keeps the layout's name; the .rpt itself is not read.</summary>
        public void Load(string filename)
        {
            fileName = filename ?? "";
        }

        internal virtual string ReportName
        {
            get { return Path.GetFileName(fileName.Replace('\\', '/')); }
        }

        /// <summary>Keeps a copy of the table as the report's data.</summary>
        public void SetDataSource(DataTable dataTable)
        {
            Tables.Clear();
            Tables.Add(dataTable.Copy());
        }

        /// <summary>Sets the named parameter, adding it when the report has none of that name yet.</summary>
        public void SetParameterValue(string name, object val)
        {
            ParameterFieldDefinition field = dataDefinition.ParameterFields.Find(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
            if (field == null)
            {
                field = new ParameterFieldDefinition(name);
                dataDefinition.ParameterFields.Add(field);
            }
            field.CurrentValue = val;
        }

        public DataDefinition DataDefinition { get { return dataDefinition; } }

        public ReportDefinition ReportDefinition { get { return reportDefinition; } }

        public Subreports Subreports { get { return subreports; } }

        /// <summary>Closes the report's engine job; the stand-in opens none, so nothing is held.</summary>
        public void Close()
        {
        }
    }

    /// <summary>A report class the Crystal designer generated; its name is the embedded resource it names.</summary>
    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        internal override string ReportName
        {
            get { return ResourceName ?? base.ReportName; }
        }
    }

    public class DataDefinition
    {
        readonly ParameterFieldDefinitions parameterFields = new ParameterFieldDefinitions();
        public ParameterFieldDefinitions ParameterFields { get { return parameterFields; } }
    }

    /// <summary>The parameters in the order they were first set.</summary>
    public class ParameterFieldDefinitions : List<ParameterFieldDefinition> { }

    public class ParameterFieldDefinition : IParameterField
    {
        internal ParameterFieldDefinition(string name) { Name = name; }
        internal string Name;
        internal object CurrentValue;
    }

    public class ReportDefinition
    {
        readonly Sections sections = new Sections();
        public Sections Sections { get { return sections; } }
    }

    /// <summary>The layout is not read, so a section is made when it is first asked for.</summary>
    public class Sections
    {
        readonly List<Section> list = new List<Section>();
        public Section this[int index]
        {
            get
            {
                while (list.Count <= index) list.Add(new Section());
                return list[index];
            }
        }
    }

    public class Section { }

    /// <summary>The layout is not read, so a subreport is made when it is first asked for.</summary>
    public class Subreports
    {
        internal readonly List<ReportDocument> List = new List<ReportDocument>();
        public ReportDocument this[int index]
        {
            get
            {
                while (List.Count <= index) List.Add(new ReportDocument());
                return List[index];
            }
        }
    }
}
