/*
 * Loads a chosen paid bill into the refund form. Whenever the bill number text changes, its lines
 * from APOS_Billing fill the grid and its customer from APOS_CustBill fills custcode through
 * creditlimit. The lookup uses the till, location, session and firm values that Bill_Refund_Load
 * and cmbPOS_SelectedIndexChanged set, so those must run first. Selecting a grid line stores its
 * code, description and rate in cell2..cell4, which dataGridView1_CellDoubleClick copies into the
 * entry boxes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS
{
    public partial class Bill_Refund : Form
    {
        /// <summary>
        /// This runs on every change of the bill number text, including each typed character and
        /// the clear that follows choosing a till. Bill_No is matched exactly, so typing "123"
        /// queries bills "1", "12" and "123" in turn, and the grid keeps whatever the last query
        /// returned.
        /// </summary>
        private void cmbBillNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string s2 = "select S_No,Item_Code,Item_Description,SubTotal,VAT,Discount,Rate,ActQty,Quantity,NetAmount,Discount_Percentage,VAT_Percentage,Tax_Code,Taxable_Amt,NonTax_Amt,Type,FreeWith,RoundOff,Item_Rate,VT,VT_Value,ST,ST_Value,MRP,Group_Name from APOS_Billing where POS_Code=@pos and Bill_No=@billno and Location=@loc and Session=@session and Firm=@firm";
                da = new SqlDataAdapter(s2, con);
                da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@billno", cmbBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@loc", (object)defloc ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@session", (object)session ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@firm", (object)firm ?? DBNull.Value);
                // A fresh table on each call means the grid shows only this bill's lines, or no
                // rows when nothing matches.
                dt = new DataTable();
                da.Fill(dt);
                // With auto-generation off, only the designer's columns appear, each bound through
                // DataPropertyName. The grid must already hold at least 39 columns, or the
                // indexing throws into the catch below. BILLREFUND totals indexes 6, 7, 16, 17, 18
                // and 30, and the selection handler reads "Item Code", "Item Description" and
                // "Rate" by name, so moving or renaming these columns breaks both.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns[0].Name = "S_No";
                dataGridView1.Columns[0].DataPropertyName = "S_No";
                dataGridView1.Columns[1].Name = "Item Code";
                dataGridView1.Columns[1].DataPropertyName = "Item_Code";
                dataGridView1.Columns[2].Name = "Item Description";
                dataGridView1.Columns[2].DataPropertyName = "Item_Description";
                dataGridView1.Columns[3].Name = "Rate";
                dataGridView1.Columns[3].DataPropertyName = "Rate";
                dataGridView1.Columns[4].Name = "ActQty";
                dataGridView1.Columns[4].DataPropertyName = "ActQty";
                dataGridView1.Columns[5].Name = "Quantity";
                dataGridView1.Columns[5].DataPropertyName = "Quantity";
                dataGridView1.Columns[6].Name = "SubTotal";
                dataGridView1.Columns[6].DataPropertyName = "SubTotal";
                dataGridView1.Columns[7].Name = "NetAmount";
                dataGridView1.Columns[7].DataPropertyName = "NetAmount";
                dataGridView1.Columns[14].Name = "Discount_Percentage";
                dataGridView1.Columns[14].DataPropertyName = "Discount_Percentage";
                dataGridView1.Columns[15].Name = "VAT_Percentage";
                dataGridView1.Columns[15].DataPropertyName = "VAT_Percentage";
                dataGridView1.Columns[16].Name = "Discount";
                dataGridView1.Columns[16].DataPropertyName = "Discount";
                dataGridView1.Columns[17].Name = "VAT";
                dataGridView1.Columns[17].DataPropertyName = "VAT";
                dataGridView1.Columns[18].Name = "Taxable_Amt";
                dataGridView1.Columns[18].DataPropertyName = "Taxable_Amt";
                dataGridView1.Columns[20].Name = "Tax_Code";
                dataGridView1.Columns[20].DataPropertyName = "Tax_Code";
                dataGridView1.Columns[28].Name = "Type";
                dataGridView1.Columns[28].DataPropertyName = "Type";
                dataGridView1.Columns[29].Name = "FreeWith";
                dataGridView1.Columns[29].DataPropertyName = "FreeWith";
                dataGridView1.Columns[30].Name = "NonTax_Amt";
                dataGridView1.Columns[30].DataPropertyName = "NonTax_Amt";
                dataGridView1.Columns[31].Name = "RoundOff";
                dataGridView1.Columns[31].DataPropertyName = "RoundOff";
                dataGridView1.Columns[32].Name = "Item_Rate";
                dataGridView1.Columns[32].DataPropertyName = "Item_Rate";
                dataGridView1.Columns[33].Name = "ST";
                dataGridView1.Columns[33].DataPropertyName = "ST";
                dataGridView1.Columns[34].Name = "ST_Value";
                dataGridView1.Columns[34].DataPropertyName = "ST_Value";
                dataGridView1.Columns[35].Name = "VT";
                dataGridView1.Columns[35].DataPropertyName = "VT";
                dataGridView1.Columns[36].Name = "VT_Value";
                dataGridView1.Columns[36].DataPropertyName = "VT_Value";
                dataGridView1.Columns[37].Name = "MRP";
                dataGridView1.Columns[37].DataPropertyName = "MRP";
                dataGridView1.Columns[38].Name = "Group_Name";
                dataGridView1.Columns[38].DataPropertyName = "Group_Name";
                dataGridView1.DataSource = dt;
                // This leaves no line selected after loading. SelectionChanged then finds no cell,
                // so cell2..cell4 keep whatever they held before.
                dataGridView1.ClearSelection();
                // This renumbers S_No from 1 in display order, so three lines show 1, 2, 3
                // whatever serials the table stored.
                int j = 1;
                foreach (DataGridViewRow r in dataGridView1.Rows)
                {
                    r.Cells["S_No"].Value = j;
                    j++;
                }
                string s4 = "select Cust_Code,Cust_Name,Address,EmailId,Mobile_No,Credit_Limit from APOS_CustBill where Bill_No=@billno and POS_Code=@pos and Location=@loc and Session=@session and Firm=@firm";
                da = new SqlDataAdapter(s4, con);
                da.SelectCommand.Parameters.AddWithValue("@billno", cmbBillNo.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@pos", cmbPOS.Text.Trim());
                da.SelectCommand.Parameters.AddWithValue("@loc", (object)defloc ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@session", (object)session ?? DBNull.Value);
                da.SelectCommand.Parameters.AddWithValue("@firm", (object)firm ?? DBNull.Value);
                ds = new DataSet();
                con.Open();
                da.Fill(ds, "APOS_CustBill");
                con.Close();
                // If no customer row matches, the customer fields are cleared so that no values
                // from the previously loaded bill remain.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DataRow dr19 = ds.Tables["APOS_CustBill"].Rows[0];
                    custcode = dr19["Cust_Code"].ToString();
                    custname = dr19["Cust_Name"].ToString();
                    address = dr19["Address"].ToString();
                    emailid = dr19["EmailId"].ToString();
                    mobileno = dr19["Mobile_No"].ToString();
                    creditlimit = dr19["Credit_Limit"].ToString();
                }
                else
                {
                    custcode = "";
                    custname = "";
                    address = "";
                    emailid = "";
                    mobileno = "";
                    creditlimit = "0.00";
                }
            }
            catch (SqlException ex)
            {
                ex.ToString();
                // Both catch blocks show the same fixed message with no detail. If the customer
                // query fails, the grid already shows the new bill while the customer fields still
                // hold the previous bill's values.
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                ex.ToString();
                MessageBox.Show("RunTime Error 40043", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // This also closes the connection when Fill threw while it was open. Closing an
                // already closed SqlConnection has no effect.
                con.Close();
            }
        }

        /// <summary>
        /// Only the first entry of SelectedCells is used, which need not be the clicked cell; only
        /// its row matters. When nothing is selected, cell2..cell4 keep their earlier values.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = null;
            foreach (DataGridViewCell selectedCell in dataGridView1.SelectedCells)
            {
                cell = selectedCell;
                break;
            }

            if (cell != null)
            {
                DataGridViewRow row = cell.OwningRow;
                // These names are the ones assigned in cmbBillNo_TextChanged, and the values are
                // read from the owning row, whichever of its cells was selected.
                cell2 = Convert.ToString(row.Cells["Item Code"].Value);
                cell3 = Convert.ToString(row.Cells["Item Description"].Value);
                // Value is null for the new-row placeholder or for empty cells; Convert.ToString
                // then yields an empty string.
                cell4 = Convert.ToString(row.Cells["Rate"].Value);
            }
        }
    }
}
