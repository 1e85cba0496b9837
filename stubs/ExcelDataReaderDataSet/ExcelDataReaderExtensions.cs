// Stand-in for ExcelDataReader.DataSet (not served): reads every sheet of an IExcelDataReader into
// a DataSet, one DataTable per sheet named after it, optionally taking the first row as the column names.
using System;
using System.Data;

namespace ExcelDataReader
{
    /// <summary>
    /// The library's class also has FilterSheet and UseColumnDataType; this stub has neither, so
    /// every sheet is read and every column is typed object.
    /// </summary>
    public class ExcelDataSetConfiguration
    {
        public Func<IExcelDataReader, ExcelDataTableConfiguration> ConfigureDataTable { get; set; }
    }

    /// <summary>
    /// Only UseHeaderRow is kept here; the library's row and column filters are absent.
    /// </summary>
    public class ExcelDataTableConfiguration
    {
        public bool UseHeaderRow { get; set; }
    }

    public static class ExcelDataReaderExtensions
    {
        public static DataSet AsDataSet(this IExcelDataReader self, ExcelDataSetConfiguration configuration = null)
        {
            DataSet result = new DataSet();
            self.Reset();
            do
            {
                ExcelDataTableConfiguration tableConfiguration = configuration?.ConfigureDataTable?.Invoke(self) ?? new ExcelDataTableConfiguration();
                DataTable table = new DataTable(self.Name);
                bool first = true;
                while (self.Read())
                {
                    if (first)
                    {
                        first = false;
                        for (int i = 0; i < self.FieldCount; i++)
                        {
                            string name = tableConfiguration.UseHeaderRow ? Convert.ToString(self.GetValue(i)) : null;
                            if (string.IsNullOrEmpty(name) || table.Columns.Contains(name))
                            {
                                name = "Column" + i;
                            }
                            table.Columns.Add(name, typeof(object));
                        }
                        if (tableConfiguration.UseHeaderRow)
                        {
                            continue;
                        }
                    }
                    object[] values = new object[table.Columns.Count];
                    for (int i = 0; i < values.Length && i < self.FieldCount; i++)
                    {
                        values[i] = self.GetValue(i) ?? DBNull.Value;
                    }
                    table.Rows.Add(values);
                }
                result.Tables.Add(table);
            }
            while (self.NextResult());
            return result;
        }
    }
}
