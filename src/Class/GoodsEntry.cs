using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace POS.Class
{
    /// <summary>
    /// What the goods entry screens (Wastage, ReturnForm, PurchaseOrder) and the transfer screens
    /// (TransferIssue, Transfer_Receipt, Transfer_Internal) share: the firm's locations, the numbers
    /// of a location's series in APOS_Transaction_Type (as Purchase Entry takes its PE number), an
    /// item's stock row at a location, stock leaving a location as a bill line leaves it
    /// (SP_MANAGEQOH, which the sale-side screens' lines go through too), and stock a transfer moves.
    /// </summary>
    public static class GoodsEntry
    {
        static SqlConnection Connection()
        {
            DataLAccess dlac = new DataLAccess();
            dlac.CreateConnection();
            return new SqlConnection(dlac.SqlCon.ConnectionString);
        }

        /// <summary>The firm's locations (APOS_DefaultLocation), the default one first and chosen.</summary>
        public static void Locations(ComboBox cmb, string firm)
        {
            using (SqlConnection con = Connection())
            {
                SqlDataAdapter da = new SqlDataAdapter("select Location from APOS_DefaultLocation where Firm=@Firm order by Default_Set desc,Location", con);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataTable dt = new DataTable();
                da.Fill(dt);
                cmb.DisplayMember = "Location";
                cmb.DataSource = dt;
            }
        }

        /// <summary>
        /// GETVOUCHERSERIES shows the number the next document of the location's series will get,
        /// GETVOUCHERCURRSERIES takes it; "" when the series is not set up (RefNoSetup).
        /// </summary>
        public static string Series(string procedure, string description, string location, string session, string firm)
        {
            string output = procedure == "GETVOUCHERSERIES" ? "@CurrSeries" : "@CurrNo";
            try
            {
                using (SqlConnection con = Connection())
                {
                    SqlCommand cmd = new SqlCommand(procedure, con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Transaction_Description", description);
                    cmd.Parameters.AddWithValue("@Transaction_Location", location);
                    cmd.Parameters.AddWithValue("@Session", session);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.Parameters.Add(output, SqlDbType.VarChar, 30).Direction = ParameterDirection.Output;
                    con.Open();
                    cmd.ExecuteNonQuery();
                    return cmd.Parameters[output].Value.ToString();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }

        /// <summary>The item's stock row at the location (APOS_PurchaseMaster), null when it has none.</summary>
        public static DataRow StockItem(string code, string location, string firm)
        {
            using (SqlConnection con = Connection())
            {
                SqlDataAdapter da = new SqlDataAdapter("select Item_Description,UOM,Purchase_Cost,Tax,MRP from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm", con);
                da.SelectCommand.Parameters.AddWithValue("@Item_Code", code);
                da.SelectCommand.Parameters.AddWithValue("@Location", location);
                da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt.Rows.Count > 0 ? dt.Rows[0] : null;
            }
        }

        /// <summary>
        /// The quantity leaves the location's stock as a line of that item type (a bill's line is
        /// "Billed") leaves it: the item's stock row, its item master row and its row of that MRP
        /// (SP_MANAGEQOH actions 1 to 3); a negative quantity brings it back.
        /// </summary>
        public static void StockOut(object code, object desc, decimal qty, object mrp, string location, string firm, string type = "Billed")
        {
            using (SqlConnection con = Connection())
            {
                con.Open();
                foreach (string action in new[] { "1", "2", "3" })
                {
                    SqlCommand cmd = new SqlCommand("SP_MANAGEQOH", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", action);
                    cmd.Parameters.AddWithValue("@Item_Code", code);
                    cmd.Parameters.AddWithValue("@Item_Desc", desc);
                    cmd.Parameters.AddWithValue("@imfqoh", qty);
                    cmd.Parameters.AddWithValue("@imqoh", qty);
                    cmd.Parameters.AddWithValue("@imfreeqty", qty);
                    cmd.Parameters.AddWithValue("@ItemType", type);
                    cmd.Parameters.AddWithValue("@MRP", mrp);
                    cmd.Parameters.AddWithValue("@Location", location);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// The quantity comes into (sign "+") or leaves (sign "-") the location's stock as a transfer
        /// moves it: the item's stock row (QOH and FQOH of APOS_PurchaseMaster) and its row of that
        /// MRP (APOS_TempRate).
        /// </summary>
        public static void MoveStock(string sign, string code, decimal mrp, decimal qty, string location, string firm)
        {
            using (SqlConnection con = Connection())
            {
                con.Open();
                foreach (string q in new[] { "update APOS_PurchaseMaster set QOH=ISNULL(QOH,0)" + sign + "@Quantity,FQOH=ISNULL(FQOH,0)" + sign + "@Quantity where Item_Code=@Item_Code and Location=@Location and Firm=@Firm",
                    "update APOS_TempRate set QOH=ISNULL(QOH,0)" + sign + "@Quantity where Item_Code=@Item_Code and MRP=@MRP and Location=@Location and Firm=@Firm" })
                {
                    SqlCommand cmd = new SqlCommand(q, con);
                    cmd.Parameters.AddWithValue("@Item_Code", code);
                    cmd.Parameters.AddWithValue("@MRP", mrp);
                    cmd.Parameters.AddWithValue("@Quantity", qty);
                    cmd.Parameters.AddWithValue("@Location", location);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
