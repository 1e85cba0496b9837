// Stand-in for ExcelDataReader.DataSet (not served): reads every sheet of an IExcelDataReader into a DataSet,
// one DataTable per sheet named after it, optionally taking the first row as column names.
using System;
using System.Collections.Generic;
using System.Data;

namespace ExcelDataReader
{
    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    public class ExcelDataTableConfiguration
    {
        public bool UseHeaderRow { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration = null)
        {
            var result = new DataSet();
            self.Reset();
            do
            {
                var tableConf = configuration?.ConfigureDataTable?.Invoke(self) ?? new ExcelDataTableConfiguration();
                result.Tables.Add(ReadTable(self, tableConf));
            }
            while (self.NextResult());
            result.AcceptChanges();
            return result;
        }

        static DataTable ReadTable(IExcelDataReader self, ExcelDataTableConfiguration conf)
        {
            var table = new DataTable(self.Name);
            bool first = true;
            var pending = new List<object[]>(); // empty rows are kept only when a filled row follows
            while (self.Read())
            {
                if (first)
                {
                    first = false;
                    for (int i = 0; i < self.FieldCount; i++)
                    {
                        string name = conf.UseHeaderRow ? Convert.ToString(self.GetValue(i)) : null;
                        if (string.IsNullOrEmpty(name)) name = "Column" + i;
                        string unique = name;
                        for (int n = 1; table.Columns.Contains(unique); n++) unique = name + "_" + n;
                        table.Columns.Add(unique, typeof(object));
                    }
                    if (conf.UseHeaderRow) continue;
                }
                var values = new object[table.Columns.Count];
                bool empty = true;
                for (int i = 0; i < values.Length; i++)
                {
                    object v = i < self.FieldCount ? self.GetValue(i) : null;
                    values[i] = v ?? DBNull.Value;
                    if (v != null) empty = false;
                }
                pending.Add(values);
                if (empty) continue;
                foreach (var row in pending) table.Rows.Add(row);
                pending.Clear();
            }
            FixDataTypes(table);
            return table;
        }

        // A column whose values all share one type takes that type, as the real library does.
        static void FixDataTypes(DataTable table)
        {
            for (int c = 0; c < table.Columns.Count; c++)
            {
                Type type = null;
                foreach (DataRow row in table.Rows)
                {
                    if (row[c] == DBNull.Value) continue;
                    var t = row[c].GetType();
                    if (type == null) type = t;
                    else if (type != t) { type = null; break; }
                }
                if (type == null || type == typeof(object)) continue;
                var old = table.Columns[c];
                var col = new DataColumn(old.ColumnName + "_typed", type);
                table.Columns.Add(col);
                foreach (DataRow row in table.Rows) row[col] = row[old];
                table.Columns.Remove(old);
                col.SetOrdinal(c);
                col.ColumnName = old.ColumnName;
            }
        }
    }
}
