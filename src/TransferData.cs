/*
 * Copies chosen tables from one SQL Server database to another. On load, the form lists terminal
 * databases from an Access table in a grid, and the grid's two button columns fill the disabled
 * From and To boxes. On Transfer, each box's value is written in turn to the TerminalDb app
 * setting, and a connection is taken from the shared DataLAccess after each write, giving
 * sourcecon and then destcon. For each ticked checkbox, the matching target table is emptied and
 * refilled by bulk copy, each table in its own transaction on destcon. The config file keeps the
 * To value afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Data.OleDb;

namespace POS
{
    public partial class TransferData : Form
    {

         /// <summary>
         /// Source connection. FROMCONNECT builds a new one on every confirmed transfer. It stays
         /// null until the first transfer, which is why the finally in btnTransfer_Click closes it
         /// with ?.
         /// </summary>
         SqlConnection sourcecon;
         /// <summary>
         /// Destination connection, built by TOCONNECT. Every delete, bulk copy and transaction in
         /// btnTransfer_Click runs on it.
         /// </summary>
         SqlConnection destcon;
        /// <summary>
        /// Connection to the Access file that holds the terminal list. It is null when the
        /// constructor's setup throws, and Load then fails inside its own try.
        /// </summary>
        OleDbConnection terminalcon;
        /// <summary>
        /// One instance serves both FROMCONNECT and TOCONNECT. Each call rewrites the TerminalDb
        /// setting and then reads dlac.SqlCon, so the write and the CreateConnection call must stay
        /// paired and in that order.
        /// </summary>
        DataLAccess dlac = new DataLAccess();
        /// <summary>
        /// Used only in the constructor, to supply the connection string that terminalcon copies.
        /// </summary>
        DataMSAccess dataMSAccess;
        /// <summary>
        /// Adapter that Load uses to read the terminal list into ds.
        /// </summary>
        OleDbDataAdapter oda;
        /// <summary>
        /// Holds the TerminalDbList table. The grid stays bound to that table, so the rows the
        /// buttons read come from here.
        /// </summary>
        DataSet ds;

        public TransferData()
        {
            try
            {
            // Mono's OleDb types throw NotImplementedException when created (and the Access file's
            // settings may be missing): the terminal list then stays empty and Load reports why.
            dataMSAccess = new DataMSAccess();
            dataMSAccess.CreateConnection();
            // A new OleDbConnection built from the string, so Load's Fill and Close act on this
            // object and not on dataMSAccess.SqlCon itself.
            terminalcon = new OleDbConnection(dataMSAccess.SqlCon.ConnectionString);
            }
            catch (Exception) { }
            // Runs after the try, so the controls exist even when the Access setup fails. Load can
            // then still run and show the error.
            InitializeComponent();
        }

        private void TransferData_Load(object sender, EventArgs e)
        {
           
            try

            {

                 // The two column names must match the DataPropertyName values set below, or the
                 // bound columns show nothing.
                 string strsql = "select TerminalDBFileName,TerminalDBName from TerminalDbList";
                oda = new OleDbDataAdapter(strsql, terminalcon);

                ds = new DataSet();
                // Fill opens terminalcon itself when it is closed and closes it again afterwards.
                // It also creates the table even when the query returns no rows, so the Rows
                // lookup below does not hit a null table.
                oda.Fill(ds, "TerminalDbList");
                // With zero rows the grid is never bound. It keeps only its four designer columns
                // and no rows, so neither database box can be filled.
                if (ds.Tables["TerminalDbList"].Rows.Count > 0)
                {
                    // Without this the grid would add one column per field of the table, beside
                    // the designer columns instead of filling them.
                    dgvTerminalList.AutoGenerateColumns = false;
                    // Binds the first designer column (Terminal File) to the file-name field. The
                    // click handler reads this column by index 0 for both the From and To buttons.
                    dgvTerminalList.Columns[0].Name = "TerminalDBFileName";
                    dgvTerminalList.Columns[0].DataPropertyName = "TerminalDBFileName";

                    // Binds the second designer column (Terminal DB). The click handler does not
                    // read it. Columns 2 and 3 stay unbound button columns that show their
                    // "Choose" text.
                    dgvTerminalList.Columns[1].Name = "TerminalDBName";
                    dgvTerminalList.Columns[1].DataPropertyName = "TerminalDBName";

                    dgvTerminalList.DataSource = ds.Tables["TerminalDbList"];
                    // Binding would otherwise leave the first row looking selected before the user
                    // picks anything.
                    dgvTerminalList.ClearSelection();

                }
            }
            catch (OleDbException erro)
            {

                // Shows the full exception text, stack trace included. This catch must come before
                // the general Exception catch, or the compiler rejects it as unreachable.
                MessageBox.Show(erro.ToString());
            }

            catch (Exception erro)
            {

                MessageBox.Show(erro.ToString());
            }

            finally
            {
               
                // Null-conditional because terminalcon is null when the constructor's setup
                // failed.
                terminalcon?.Close();
            }
        }

        /// <summary>
        /// Rejects empty or identical names before any connection exists. It asks for confirmation,
        /// builds both connections, and refuses to run when they come out the same. Then it handles
        /// one block per ticked checkbox. Any exception stops the remaining blocks, shows the
        /// error, and both connections are closed in the finally.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            try
            {
            // Trim makes a box holding only spaces count as empty. The return still passes through
            // the finally below.
            if (string.IsNullOrEmpty(txtFromDatabase.Text.Trim()))
                {
                    MessageBox.Show("From Database Shouldn't Empty");
                    return;
                }

            if (string.IsNullOrEmpty(txtToDatabase.Text.Trim()))
                {
                    MessageBox.Show("To Database Shouldn't Empty");
                    return;
                }

            // Compares names ignoring case, so "ABC" and "abc" count as the same database and the
            // transfer is refused.
            if (string.Equals(txtFromDatabase.Text.Trim(), txtToDatabase.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    MessageBox.Show("From and To Database Shouldn't Be Same");
                    return;
                }

         // An OK/Cancel message box returns Cancel when dismissed with Escape or its close button,
         // so only an explicit OK starts the copy.
         DialogResult result = MessageBox.Show("Are you really want to transfer data ?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

         if (result == DialogResult.OK)
         {

        // FROMCONNECT must run before TOCONNECT. Each call overwrites the same TerminalDb setting,
        // so the setting ends holding the To value, and that is what remains in the config file.
        FROMCONNECT();
        TOCONNECT();
        // Both strings come from the same dlac. If they match, the second setting change had no
        // effect on the connection, and copying would delete and refill tables from themselves.
        // The check returns before any delete runs.
        if (string.Equals(sourcecon.ConnectionString, destcon.ConnectionString, StringComparison.OrdinalIgnoreCase))
        {
            MessageBox.Show("To Database could not be set, data not transferred");
            return;
        }
        // Blocks run in the order written here, not in the checkbox layout or tab order. Every
        // checkbox starts ticked in the designer, so an untouched form copies 38 tables: 35
        // blocks, one of which (Item Master) covers four tables.
        if (chkSeriesMaster.Checked == true)
        {
            // The target rows are deleted before the source is read, and the delete and the bulk
            // copy share one transaction on destcon, committed once the copy is written. If the
            // select or WriteToServer throws, the finally below closes destcon, which rolls the
            // transaction back, so this table keeps its old rows in the target. Tables handled in
            // earlier blocks keep their new data, and later blocks are skipped. Every block below
            // has the same shape and the same behaviour on failure.
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Series_Master", destcon);
            // Both connections must be closed at this point. Each block opens them itself, and
            // SqlConnection.Open throws on a connection that is already open.
            sourcecon.Open();
            destcon.Open();
            // Once destcon has a local transaction pending, every command on it must carry that
            // transaction. The delete and the bulk copy below are both tied to it for that reason.
            dcmd1.Transaction = destcon.BeginTransaction();
            // Removes every row of the target table, since the delete has no where clause. Other
            // sessions do not see the removal until the commit.
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Series_Master", sourcecon);
            // The reader keeps sourcecon busy until the connection is closed at the end of the
            // block. Each block therefore gets its own reader and closes sourcecon before the next
            // one starts.
            SqlDataReader dr = cmd.ExecuteReader();

            // With no ColumnMappings, columns are matched by position, so each source and target
            // table must list its columns in the same order with compatible types. Default options
            // also let the target assign new identity values instead of keeping the source ones.
            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Series_Master";
            // Streams all source rows inside the transaction. BulkCopyTimeout keeps its default of
            // 30 seconds; a copy that runs longer throws, and this table is rolled back.
            objbulk.WriteToServer(dr);
            objbulk.Close();
            // Only after this commit do the deleted and copied rows become visible together in the
            // target.
            dcmd1.Transaction.Commit();
            // Closing destcon here frees it for the next block's Open. Closing sourcecon also ends
            // the open reader.
            destcon.Close();
            sourcecon.Close();
        }

        if (chkGroupMaster.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Group_Master", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Group_Master", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Group_Master";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkCategoryMaster.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Item_Category_Master", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Item_Category_Master", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Item_Category_Master";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkItemMaster.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Item_Master", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Item_Master", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Item_Master";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();

            // Item Master covers four tables in sequence: items, purchase master, temp rate and
            // child items. Each table gets its own transaction, so a failure on a later one leaves
            // the earlier ones committed.
            dcmd1 = new SqlCommand("delete from APOS_PurchaseMaster", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            cmd = new SqlCommand("select * from  APOS_PurchaseMaster", sourcecon);
            dr = cmd.ExecuteReader();

            objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_PurchaseMaster";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();

            dcmd1 = new SqlCommand("delete from APOS_TempRate", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            cmd = new SqlCommand("select * from  APOS_TempRate", sourcecon);
            dr = cmd.ExecuteReader();

            objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_TempRate";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();

            // Last of the four Item Master tables. The variables declared for the first table are
            // reused here instead of redeclared.
            dcmd1 = new SqlCommand("delete from AUTO_CHILDITEM", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            cmd = new SqlCommand("select * from  AUTO_CHILDITEM", sourcecon);
            dr = cmd.ExecuteReader();

            objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_CHILDITEM";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        // The POS Info checkbox maps to APOS_SaleInfo. As with several other blocks, the checkbox
        // name and the table name differ, so the delete and select strings here are the ones that
        // count.
        if (chkPOSInfo.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_SaleInfo", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_SaleInfo", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_SaleInfo";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        // The Reference No. checkbox maps to APOS_Transaction_Type.
        if (chkReferenceNo.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Transaction_Type", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Transaction_Type", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Transaction_Type";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkReportPrinterSetup.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_PrinterSetup", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_PrinterSetup", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_PrinterSetup";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
        if (chkSCSMaster.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_ScsMaster", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_ScsMaster", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_ScsMaster";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
         
        if (chkDiscountMaster.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Discount_Master", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Discount_Master", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Discount_Master";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkSettlementMaster.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Settlement_Master", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Settlement_Master", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Settlement_Master";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
    
        if (chkBillType.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_BILLTYPE", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_BILLTYPE", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_BILLTYPE";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkEmployeeMaster.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_Employee", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_Employee", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_Employee";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
        if (chkSupplierMaster.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Supplier_Master", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Supplier_Master", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Supplier_Master";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        // Round Off and every block after it follow the same delete, copy and commit sequence.
        // They differ only in table name.
        if (chkRoundOff.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_RoundOff", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_RoundOff", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_RoundOff";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
        if (chkDefaultLocation.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_DefaultLocation", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_DefaultLocation", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_DefaultLocation";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkAssignLocation.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_LocationAssign", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_LocationAssign", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_LocationAssign";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkdefaultpos.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_DefaultPOS", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_DefaultPOS", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_DefaultPOS";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkMailSetup.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_MailSetup", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_MailSetup", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_MailSetup";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chksetgroup.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_SETGROUP", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_SETGROUP", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_SETGROUP";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
        // The Tax Code Setup checkbox maps to APOS_Tax_Code_Setup, and Tax Code Structure below
        // maps to APOS_Tax_Structure.
        if (chktcsetup.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Tax_Code_Setup", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Tax_Code_Setup", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Tax_Code_Setup";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chktcstructure.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Tax_Structure", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Tax_Structure", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Tax_Structure";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
        if (chkactivefeature.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_ActiveFeature", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_ActiveFeature", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_ActiveFeature";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
        if (chkAttributes.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Attributes", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Attributes", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Attributes";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
        if (chkchoosestate.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_ChooseState", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_ChooseState", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_ChooseState";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
        if (chkuommaster.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_UOM", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_UOM", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_UOM";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
        if (chkConfigApi.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_ConfigApi", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_ConfigApi", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_ConfigApi";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkConfigSMSText.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_ConfigureSmsText", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_ConfigureSmsText", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_ConfigureSmsText";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkItemDiscOrder.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_ItemDiscOrder", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_ItemDiscOrder", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_ItemDiscOrder";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkDefDiscMargin.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_DefDiscMargin", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_DefDiscMargin", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_DefDiscMargin";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
        
        if (chkMasterData.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_MasterData", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_MasterData", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_MasterData";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
            
        if (chkTransactionData.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_TransactionData", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_TransactionData", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_TransactionData";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }
            
        if (chkCheckDisc.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from AUTO_CHECKDISC", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  AUTO_CHECKDISC", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "AUTO_CHECKDISC";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkTitle.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_Title", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_Title", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_Title";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

        if (chkUserHelp.Checked == true)
        {
            SqlCommand dcmd1 = new SqlCommand("delete from APOS_UserHelp", destcon);
            sourcecon.Open();
            destcon.Open();
            dcmd1.Transaction = destcon.BeginTransaction();
            dcmd1.ExecuteNonQuery();

            SqlCommand cmd = new SqlCommand("select * from  APOS_UserHelp", sourcecon);
            SqlDataReader dr = cmd.ExecuteReader();

            SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
            objbulk.DestinationTableName = "APOS_UserHelp";
            objbulk.WriteToServer(dr);
            objbulk.Close();
            dcmd1.Transaction.Commit();
            destcon.Close();
            sourcecon.Close();
        }

            // Last block. It runs after every earlier ticked table has been committed.
            if (chkInvoiceType.Checked == true)
            {
                SqlCommand dcmd1 = new SqlCommand("delete from AUTO_InvoiceType", destcon);
                sourcecon.Open();
                destcon.Open();
                dcmd1.Transaction = destcon.BeginTransaction();
                dcmd1.ExecuteNonQuery();

                SqlCommand cmd = new SqlCommand("select * from  AUTO_InvoiceType", sourcecon);
                SqlDataReader dr = cmd.ExecuteReader();

                SqlBulkCopy objbulk = new SqlBulkCopy(destcon, SqlBulkCopyOptions.Default, dcmd1.Transaction);
                objbulk.DestinationTableName = "AUTO_InvoiceType";
                objbulk.WriteToServer(dr);
                objbulk.Close();
                dcmd1.Transaction.Commit();
                destcon.Close();
                sourcecon.Close();
            }


        // Reached only when every ticked block finished without an exception. Unticking every box
        // also reaches it after nothing was copied.
        MessageBox.Show("DATA SUCCESSFULLY TRANSFER---CHEERS", "SUCCESS", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

                  // At this point result can only be OK or Cancel. The OK branch above has already
                  // run, so this shows only when the user declined.
                  if (result == DialogResult.Cancel)
                {
                MessageBox.Show("DATA TRANSFER ABORTED !!", "ABORTED", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            
            catch (SqlException erro)
            {

                // Shows the full exception text. Tables committed before the failure keep their
                // new data, and the table in progress keeps its old rows because closing destcon
                // rolls its transaction back.
                MessageBox.Show(erro.ToString());
            }

            catch (Exception erro)
            {

                MessageBox.Show(erro.ToString());
            }

            finally
            {
                // The ?. handles the validation returns on a first transfer, where the connections
                // were never built. Closing an already closed SqlConnection has no effect.
                sourcecon?.Close();
                destcon?.Close();
            }



        }

        /// <summary>
        /// Writes the From box value into the TerminalDb setting, then builds sourcecon from the
        /// connection string dlac holds after CreateConnection. The result depends on the setting
        /// having been written first.
        /// </summary>
        public void FROMCONNECT()
        {
            // SetSetting catches its own errors and only shows a message. This method then
            // continues with whatever connection dlac produces, and the equality check in
            // btnTransfer_Click is what stops a transfer in that case.
            SetSetting("TerminalDb", txtFromDatabase.Text.Trim());
            dlac.CreateConnection();

            // A new SqlConnection is built from the string. Opening and closing it in
            // btnTransfer_Click leaves dlac.SqlCon untouched.
            sourcecon = new SqlConnection(dlac.SqlCon.ConnectionString);
        }

        /// <summary>
        /// Same steps as FROMCONNECT, using the To box. Because it runs second, TerminalDb keeps
        /// the To value once the transfer ends.
        /// </summary>
        public void TOCONNECT()
        {
            SetSetting("TerminalDb", txtToDatabase.Text.Trim());
            dlac.CreateConnection();

            destcon = new SqlConnection(dlac.SqlCon.ConnectionString);
        }

        /// <summary>
        /// Rewrites one appSettings entry in the executable's config file on disk, not just in
        /// memory. The key must already exist in that file.
        /// </summary>
        static void SetSetting(string key, string value)
        {
            try
            {
                Configuration configFile = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

                // When the key is absent, the indexer returns null and this line throws. The catch
                // then shows the message, and nothing is saved.
                configFile.AppSettings.Settings[key].Value = value;
                // Full mode writes all settings, not just changed ones. The true argument forces
                // the save even when nothing is marked modified.
                configFile.Save(ConfigurationSaveMode.Full, true);

                // Drops the cached appSettings section, so the next read through
                // ConfigurationManager sees the value just saved.
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (Exception ex)
            {
                // Only the message is shown, and the caller is not told the write failed.
                MessageBox.Show(ex.Message);
                   
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The close button always asks first. Cancel leaves the form open.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void TransferData_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so this handler sees Enter and Escape before the
            // focused control does.
            if (e.KeyCode == Keys.Return)
            {
                // Stops the Enter key from reaching the focused control after focus has moved.
                e.SuppressKeyPress = true;
                // Moves forward through tab stops, including controls nested in containers, and
                // wraps from the last control back to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            if (e.KeyCode == Keys.Escape)
            {
            // Escape gets the same confirmation as the close button.
            if (MessageBox.Show("Do You want to Close ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
            {
                this.Close();
            }
          
            }

        }

        private void dgvTerminalList_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // This event can fire again after Load's own ClearSelection. Clearing here keeps the
            // first row from showing as chosen each time binding completes.
            dgvTerminalList.ClearSelection();
        }

        private void dgvTerminalList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on a header row gives a RowIndex of -1, and reading Rows[-1] would throw.
            if (e.RowIndex < 0)
            {
                return;
            }

            // Index 2 is the "From DB" button column. Clicks on the two text columns match neither
            // check and do nothing.
            if (e.ColumnIndex == 2)
            {
                // Copies the file-name cell, not the Terminal DB cell, so this value is what
                // SetSetting later writes to TerminalDb. A null name formats as an empty string,
                // which Transfer then rejects.
                txtFromDatabase.Text = this.dgvTerminalList.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
            }

            // Index 3 is the "To DB" button column. It reads the same file-name cell, so choosing
            // From and To on one row produces the same-database refusal.
            if (e.ColumnIndex == 3)
            {
                txtToDatabase.Text = this.dgvTerminalList.Rows[e.RowIndex].Cells[0].FormattedValue.ToString();
            }

        }

    }
}
