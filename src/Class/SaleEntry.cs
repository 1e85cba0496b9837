using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace POS.Class
{
    /// <summary>
    /// What the sale-side entry screens (Sale Return, Bill Modify, Goods Order) share: the till's
    /// location, the bill-number series of APOS_Series_Master, the amounts of a line, the stock a
    /// line moves, and rows written column by column under the names their tables use.
    /// </summary>
    public static class SaleEntry
    {
        static SqlConnection Connection()
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            return new SqlConnection(dlac.SqlCon.ConnectionString);
        }

        /// <summary>The rows of the query; values come as pairs of parameter name and value.</summary>
        public static DataTable Query(string sql, params object[] values)
        {
            using (SqlConnection con = Connection())
            {
                SqlDataAdapter da = new SqlDataAdapter(sql, con);
                for (int i = 0; i < values.Length; i += 2) da.SelectCommand.Parameters.AddWithValue((string)values[i], values[i + 1] ?? DBNull.Value);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>Runs the statement; values come as pairs of parameter name and value.</summary>
        public static void Execute(string sql, params object[] values)
        {
            using (SqlConnection con = Connection())
            {
                SqlCommand cmd = new SqlCommand(sql, con);
                for (int i = 0; i < values.Length; i += 2) cmd.Parameters.AddWithValue((string)values[i], values[i + 1] ?? DBNull.Value);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs the stored procedure; values come as pairs of parameter name and value.</summary>
        public static void Procedure(string name, params object[] values)
        {
            using (SqlConnection con = Connection())
            {
                SqlCommand cmd = new SqlCommand(name, con);
                cmd.CommandType = CommandType.StoredProcedure;
                for (int i = 0; i < values.Length; i += 2) cmd.Parameters.AddWithValue((string)values[i], values[i + 1] ?? DBNull.Value);
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Writes a row into the table: the row's columns that hold a value (row may be null), then
        /// the pairs of column name and value given, each under its column's name.
        /// </summary>
        public static void Insert(string table, DataRow row, params object[] values)
        {
            var cols = new System.Collections.Generic.List<string>();
            var vals = new System.Collections.Generic.List<object>();
            if (row != null)
                foreach (DataColumn c in row.Table.Columns)
                    if (row[c] != DBNull.Value) { cols.Add(c.ColumnName); vals.Add(row[c]); }
            for (int i = 0; i < values.Length; i += 2) { cols.Add((string)values[i]); vals.Add(values[i + 1] ?? DBNull.Value); }
            var args = new object[cols.Count * 2];
            for (int i = 0; i < cols.Count; i++) { args[2 * i] = "@" + cols[i]; args[2 * i + 1] = vals[i]; }
            Execute("insert into " + table + "(" + string.Join(",", cols) + ") values(@" + string.Join(",@", cols) + ")", args);
        }

        /// <summary>The till's own location (APOS_LocationAssign), else the firm's default one, as Bill Refund takes it.</summary>
        public static string Location(string pos, string firm)
        {
            DataTable dt = Query("select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm", "@POS_Code", pos, "@Firm", firm);
            if (dt.Rows.Count == 0) dt = Query("select Location from APOS_DefaultLocation where Default_Set='True' and Firm=@Firm", "@Firm", firm);
            return dt.Rows.Count > 0 ? dt.Rows[0]["Location"].ToString() : "";
        }

        /// <summary>
        /// Takes the current number of the till's series (APOS_Series_Master, by OrderBill) and
        /// moves the series on as Bill Refund moves its own: "SR0099" becomes "SR0100". Empty when
        /// the series is not defined.
        /// </summary>
        public static string TakeNo(string pos, string orderbill, string session, string firm)
        {
            string where = " where POS_Code=@POS_Code and OrderBill=@OrderBill and Session=@Session and Firm=@Firm";
            object[] keys = { "@POS_Code", pos, "@OrderBill", orderbill, "@Session", session, "@Firm", firm };
            string no = Query("select MAX(Current_No) from APOS_Series_Master" + where, keys).Rows[0][0].ToString();
            if (no == "") return "";
            string digits = Regex.Match(no, @"\d+").Value;
            string next = new string(no.Where(char.IsLetter).ToArray()) + (Convert.ToInt32(digits) + 1).ToString(new string('0', digits.Length));
            Execute("update APOS_Series_Master set Current_No=@Current_No" + where, keys.Concat(new object[] { "@Current_No", next }).ToArray());
            return no;
        }

        static void Set(DataRow line, string column, object value)
        {
            if (line.Table.Columns.Contains(column)) line[column] = value;
        }

        /// <summary>
        /// Fills the line with the till's active item (APOS_Item_Master): description, rate, MRP,
        /// group and tax structure; the amount is rate x quantity, taxed at the rate the tax code
        /// carries in its digits (GST5: 5 %), as Sale of Goods charges it (see Taxable).
        /// False when the till has no such item.
        /// </summary>
        public static bool ItemLine(DataRow line, string code, decimal qty, string pos)
        {
            DataTable dt = Query("select Description,Rate,MRP,tax,Item_Group from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Active='Y'", "@Item_Code", code, "@POS_Code", pos);
            if (dt.Rows.Count == 0) return false;
            DataRow item = dt.Rows[0];
            decimal rate = item["Rate"] == DBNull.Value ? 0 : Convert.ToDecimal(item["Rate"]);
            string pct = Regex.Match(item["tax"].ToString(), @"\d+").Value;
            decimal taxper = pct == "" ? 0 : Convert.ToDecimal(pct);
            decimal amount = rate * qty, tax;
            decimal taxable = Taxable(amount, taxper, TaxCalc(item["tax"].ToString()), out tax);
            Set(line, "Item_Code", code);
            Set(line, "Item_Description", item["Description"]);
            Set(line, "Quantity", qty);
            Set(line, "actqty", qty);
            Set(line, "Rate", rate);
            Set(line, "Item_Rate", rate);
            Set(line, "MRP", item["MRP"]);
            Set(line, "Tax_Code", item["tax"]);
            Set(line, "Group_Name", item["Item_Group"]);
            Set(line, "Type", "Billed");
            Set(line, "SubTotal", amount);
            Set(line, "Discount_Percentage", 0m);
            Set(line, "Discount", 0m);
            Set(line, "VAT_Percentage", taxper);
            Set(line, "VAT", tax);
            Set(line, "Taxable_Amt", taxper > 0 ? taxable : 0m);
            Set(line, "NonTax_Amt", taxper > 0 ? 0m : taxable);
            Set(line, "NetAmount", taxable + tax);
            return true;
        }

        /// <summary>How the tax code's structure charges its tax (Tax_Calc): "Inclusive", or "Extra" when it has none.</summary>
        public static string TaxCalc(string code)
        {
            DataTable dt = Query("select Tax_Calc from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code", "@Tax_Structure_Code", code);
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "Extra";
        }

        /// <summary>
        /// The taxable part of the amount at vat %, and its tax. Inclusive: 105 at 5 % holds 100
        /// taxable and 5 tax; otherwise the tax is on top: 100 at 5 % bills 105.
        /// </summary>
        public static decimal Taxable(decimal amount, decimal vat, string calc, out decimal tax)
        {
            bool inclusive = calc == "Inclusive";
            tax = Math.Round(inclusive ? amount * vat / (100 + vat) : amount * vat / 100, 2);
            return inclusive ? amount - tax : amount;
        }

        /// <summary>The line for another quantity: its amounts in proportion, its rates and codes as they were.</summary>
        public static void Scale(DataRow line, decimal qty)
        {
            decimal old = Convert.ToDecimal(line["Quantity"]);
            foreach (string c in new[] { "SubTotal", "Discount", "VAT", "Taxable_Amt", "NonTax_Amt", "NetAmount", "VT_Value", "ST_Value", "CessAmt", "Other_Tax", "Sales_Tax", "TRDDISCAMT" })
                if (line.Table.Columns.Contains(c) && line[c] != DBNull.Value) line[c] = Math.Round(Convert.ToDecimal(line[c]) * qty / old, 2);
            Set(line, "Quantity", qty);
            Set(line, "actqty", qty);
        }

        /// <summary>Shows the lines in the grid: code, description, quantity, rate, discount, tax and amount.</summary>
        public static void Bind(System.Windows.Forms.DataGridView grid, DataTable lines)
        {
            string[] shown = { "Item_Code", "Item_Description", "Quantity", "Rate", "Discount", "VAT", "NetAmount" };
            grid.DataSource = lines;
            foreach (System.Windows.Forms.DataGridViewColumn c in grid.Columns) c.Visible = shown.Contains(c.DataPropertyName, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The sum of a column over the lines.</summary>
        public static decimal Sum(DataTable lines, string column)
        {
            decimal s = 0;
            foreach (DataRow r in lines.Rows) if (r[column] != DBNull.Value) s += Convert.ToDecimal(r[column]);
            return s;
        }

        /// <summary>
        /// Moves the item's stock at the location by -qty through SP_MANAGEQOH, actions 1 to 3 (the
        /// stock row, the item master, the MRP-wise row), as Bill Operation's undo takes a bill's
        /// lines; a negative qty brings it back.
        /// </summary>
        public static void TakeStock(DataRow line, decimal qty, string location, string firm)
        {
            string type = line.Table.Columns.Contains("Type") && line["Type"] != DBNull.Value ? line["Type"].ToString() : "Billed";
            GoodsEntry.StockOut(line["Item_Code"], line["Item_Description"], qty, line["MRP"], location, firm, type);
        }
    }
}
