/*
 * Writes the item master form's current values to the database through two stored procedures.
 * ITEMRECORD stores one item row, and @Action chooses between insert and update.
 * PURCHASEMASTERRECORD stores purchase-side rows, which can be written once per location. Every
 * value is taken at call time, either as trimmed control text or from form fields that these
 * methods read but never assign. The dlcpos flag decides whether the purchase row goes only to
 * defloc or to every location listed for the firm in APOS_DefaultLocation. All four methods share
 * the con and cmd fields, open the connection only around each execute, and report failures in a
 * message box instead of passing them to the caller.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Media;
using System.Windows;
using System.Net.Mail;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3;
using Google.Apis.Util.Store;
using Google.Apis.Services;
using Google.Apis.Auth;
using Google.Apis;
using Google.Apis.Drive.v3.Data;
using File = Google.Apis.Drive.v3.Data.File;
namespace POS
{
    public partial class ItemMaster : Form
    {
        private void ITEMMASTERINSERT()
        {
            // Building the command and executing it share one try, so a date that will not parse
            // and a database error both end in the message box below, and in either case no row is
            // written.
            try
            {
                // A new command replaces whatever the shared cmd field held, so parameters from an
                // earlier call are not carried into this one.
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "ITEMINSERT");
                // Text fields are trimmed and passed as strings. AddWithValue infers the parameter
                // type from the .NET value, so numeric-looking entries such as MRP, reorder
                // quantity and the levels reach SQL Server as text and must be converted there. A
                // non-numeric entry fails only when the command executes.
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                // TaxType, pcost and the other plain identifiers below are form fields, not
                // controls. They are not assigned in this method, so whatever they hold at call
                // time is what is saved.
                cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                // No alternate unit is set up: its flag is 0, the alternate unit is the primary
                // UOM again, and the conversion factor is a decimal zero.
                cmd.Parameters.AddWithValue("@IMActAltUOM", 0);
                cmd.Parameters.AddWithValue("@IMAlterUOM",cmbUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@IMUnitConversion",Convert.ToDecimal(0));
                cmd.Parameters.AddWithValue("@BarCode", barcode);
                // The print form of the barcode is the same value wrapped in asterisks. For
                // example, a barcode of 12345 is sent as *12345* here, while @BarCode keeps the
                // bare 12345.
                cmd.Parameters.AddWithValue("@BarCode_Print", "*"+barcode+"*");
                cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                // The opening balance is sent as both the quantity on hand and the opening
                // balance, so a new item starts with QOH equal to the entered opening stock.
                cmd.Parameters.AddWithValue("@QOH", opnbal);
                cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                // Convert.ToDateTime parses the picker's Text using the current culture. Text it
                // cannot parse throws a FormatException, which the general catch reports before
                // anything is executed.
                cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
                cmd.Parameters.AddWithValue("@Active", active);
                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                // gtax and grate feed @Tax and @Rate. The purchase master methods also send gtax
                // as @Tax but have no rate parameter.
                cmd.Parameters.AddWithValue("@Tax", gtax);
                cmd.Parameters.AddWithValue("@Rate", grate);
                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
                cmd.Parameters.AddWithValue("@Expire", expire);
                // Free quantity is always sent as the string "0", while the free quantity on hand
                // comes from the FQOH field.
                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                // The item row is tied only to the default location in defloc, unlike the purchase
                // master, which may be written once per location.
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // con must be closed on entry, because Open on an already open SqlConnection
                // throws InvalidOperationException. That exception would be shown as a message and
                // no row would be written.
                con.Open();
                cmd.ExecuteNonQuery();
                // Closing here and again in finally does no harm, because Close on an already
                // closed SqlConnection does nothing. The close in finally covers the path where
                // ExecuteNonQuery throws.
                con.Close();

            }
            catch (SqlException ex)
            {
                // Errors raised by SQL Server or the procedure, such as conversion or constraint
                // failures, are shown by message text and not rethrown.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                // Any other failure, including date parsing and connection state errors, ends the
                // same way.
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Leaves the shared connection closed for the next method that opens it, whatever
                // happened above.
                con.Close();
            }
        }

        private void ITEMMASTERUPDATE()
        {
            try
            {
                cmd = new SqlCommand("ITEMRECORD", con);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Action", "ITEMUPDATE");
                cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                cmd.Parameters.AddWithValue("@Description", txtDescription.Text.Trim());
                cmd.Parameters.AddWithValue("@Purchase_Tax", cmbPurcTax.Text.Trim());
                cmd.Parameters.AddWithValue("@Tax_Type", TaxType);
                cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                cmd.Parameters.AddWithValue("@Item_Category", cmbICategory.Text.Trim());
                // The purchase cost comes from the pcost field, as on insert, so the field has to
                // be current before this method runs.
                cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                cmd.Parameters.AddWithValue("@MRP", txtMRP.Text.Trim());
                cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@IMActAltUOM", 0);
                cmd.Parameters.AddWithValue("@IMAlterUOM", cmbUOM.Text.Trim());
                cmd.Parameters.AddWithValue("@IMUnitConversion", Convert.ToDecimal(0));
                cmd.Parameters.AddWithValue("@BarCode", barcode);
                cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                cmd.Parameters.AddWithValue("@EANCode", txtEANCode.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                cmd.Parameters.AddWithValue("@Qty_SubItem", chk1);
                cmd.Parameters.AddWithValue("@POS_Balance", chk2);
                cmd.Parameters.AddWithValue("@Open_Rate", chk3);
                // On update, QOH is again sent equal to opnbal rather than read back from the
                // database.
                cmd.Parameters.AddWithValue("@QOH", opnbal);
                cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                cmd.Parameters.AddWithValue("@Combo_Item", chk4);
                cmd.Parameters.AddWithValue("@Pershiable_Item", chk5);
                cmd.Parameters.AddWithValue("@No_Days", txtNDays.Text.Trim());
                cmd.Parameters.AddWithValue("@Combo_Type", cmb1);
                cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
                cmd.Parameters.AddWithValue("@Active", active);
                cmd.Parameters.AddWithValue("@POS_Code", poscode);
                cmd.Parameters.AddWithValue("@Tax", gtax);
                cmd.Parameters.AddWithValue("@Rate", grate);
                cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
                cmd.Parameters.AddWithValue("@Expire", expire);
                cmd.Parameters.AddWithValue("@Free_Qty", "0");
                cmd.Parameters.AddWithValue("@Size", cmbSize.Text.Trim());
                cmd.Parameters.AddWithValue("@Color", cmbColor.Text.Trim());
                cmd.Parameters.AddWithValue("@FQOH", FQOH);
                cmd.Parameters.AddWithValue("@Second_Rate", secondrate);
                cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                cmd.Parameters.AddWithValue("@Location", defloc);
                cmd.Parameters.AddWithValue("@Firm", firm);
                // Same open, execute and close sequence as the insert, with the same requirement
                // that con is closed on entry.
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

            }
            catch (SqlException ex)
            {
                // Failure handling matches the insert: the message is shown and nothing is
                // rethrown.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                con.Close();
            }
        }

        private void PURCHASEMASTERINSERT()
        {
            try
            {
                // The flag is compared as a string, exactly and case-sensitively. Only "True"
                // takes the single-location branch; "true", "False", an empty string or null all
                // take the per-location branch.
                if(dlcpos=="True")
                {
                    cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "PMINSERT");
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                    // The print name comes from the prdctprntnm field, not from a control, and is
                    // sent separately from the description.
                    cmd.Parameters.AddWithValue("@Item_PrintName", prdctprntnm);
                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                    cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                    cmd.Parameters.AddWithValue("@ActAltUOM", 0);
                    cmd.Parameters.AddWithValue("@AlterUOM", cmbUOM.Text.Trim());
                    cmd.Parameters.AddWithValue("@UnitConversion", Convert.ToDecimal(0));
                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                    cmd.Parameters.AddWithValue("@Manufacturer", txtMANUFACT.Text.Trim());
                    cmd.Parameters.AddWithValue("@Tax", gtax);
                    cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                    // The last purchase cost comes straight from its text box as a string, while
                    // the purchase cost itself comes from the pcost field.
                    cmd.Parameters.AddWithValue("@Purchase_CostLP", txtLPCost.Text.Trim());
                    cmd.Parameters.AddWithValue("@Opening_Balance",opnbal);
                    cmd.Parameters.AddWithValue("@QOH", opnbal);
                    cmd.Parameters.AddWithValue("@Free_Qty", "0");
                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                    cmd.Parameters.AddWithValue("@Expire", expire);
                    cmd.Parameters.AddWithValue("@SerialNo", 0);
                    cmd.Parameters.AddWithValue("@SerialNoGrp", 0);
                    // Track inventory is passed as the checkbox's own bool, read directly from the
                    // control rather than from a field.
                    cmd.Parameters.AddWithValue("@TrackInv", chkTRACKINVENTORY.Checked);
                    cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                    // MRP here comes from the mrp field, while the item record sends the MRP text
                    // box. The two tables therefore receive the same MRP only if the field and the
                    // box agree.
                    cmd.Parameters.AddWithValue("@MRP", mrp);
                    cmd.Parameters.AddWithValue("@Active", active);
                    // chk3 is the same field the item record sends as @Open_Rate, so both tables
                    // get the same open-rate flag.
                    cmd.Parameters.AddWithValue("@OpnRate", chk3);
                    cmd.Parameters.AddWithValue("@CessPer", cessper);
                    cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                    cmd.Parameters.AddWithValue("@IType",cmbITYPE.Text.Trim());
                    cmd.Parameters.AddWithValue("@RackLocation", cmbRackLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                    cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                    cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                    cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                    // The creation date, user id and user name come from the date, suid and sname
                    // fields. Convert.ToDateTime requires date to be a DateTime or a string the
                    // current culture can parse.
                    cmd.Parameters.AddWithValue("@Create_Date", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@CreateId", suid);
                    cmd.Parameters.AddWithValue("@CreateName", sname);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    // conv_photo runs after every parameter has been added and before the
                    // connection opens, so it always sees a fully built cmd and a closed con.
                    conv_photo();
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // The location list is filtered by firm through a parameter, and each row
                    // returned becomes one insert below. If the firm has no rows, the loop body
                    // never runs, so no purchase row is written and no message appears.
                    string dtotblloc = "select Location from APOS_DefaultLocation where Firm=@Firm";
                    da = new SqlDataAdapter(dtotblloc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtTOTLOC = new DataTable();
                    // Fill opens a closed connection itself and closes it again afterwards, so con
                    // is closed by the time the loop calls Open.
                    da.Fill(dtTOTLOC);
                    // Each location is written with its own open, execute and close. If one
                    // location fails, the exception leaves the loop: locations already written
                    // keep their rows and the remaining ones are not attempted. For example, with
                    // locations A, B and C and a failure on B, only A has a row.
                    foreach (DataRow dr in dtTOTLOC.AsEnumerable())
                    {
                        // A fresh command is built on each pass, so each location's command starts
                        // with an empty parameter list.
                        cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "PMINSERT");
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_PrintName", prdctprntnm);
                        cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                        cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                        cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@ActAltUOM", 0);
                        cmd.Parameters.AddWithValue("@AlterUOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@UnitConversion", Convert.ToDecimal(0));
                        cmd.Parameters.AddWithValue("@BarCode", barcode);
                        cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                        cmd.Parameters.AddWithValue("@Manufacturer", txtMANUFACT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Tax", gtax);
                        cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                        cmd.Parameters.AddWithValue("@Purchase_CostLP", txtLPCost.Text.Trim());
                        cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                        cmd.Parameters.AddWithValue("@QOH", opnbal);
                        cmd.Parameters.AddWithValue("@Free_Qty", "0");
                        cmd.Parameters.AddWithValue("@FQOH", FQOH);
                        cmd.Parameters.AddWithValue("@Expire", expire);
                        cmd.Parameters.AddWithValue("@SerialNo", 0); 
                        cmd.Parameters.AddWithValue("@SerialNoGrp", 0);
                        cmd.Parameters.AddWithValue("@TrackInv", chkTRACKINVENTORY.Checked);
                        cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
                        cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
                        cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                        cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                        cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                        cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRP", mrp);
                        cmd.Parameters.AddWithValue("@Active", active);
                        cmd.Parameters.AddWithValue("@OpnRate", chk3);
                        cmd.Parameters.AddWithValue("@CessPer", cessper);
                        cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                        cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@RackLocation", cmbRackLocation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                        cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                        cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Create_Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@CreateId", suid);
                        cmd.Parameters.AddWithValue("@CreateName", sname);
                        // Only this value changes from one location's row to the next; every other
                        // parameter is rebuilt from the same form values on each pass. A DBNull
                        // Location becomes an empty string through ToString.
                        cmd.Parameters.AddWithValue("@Location", dr["Location"].ToString());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // conv_photo is called once per location, before each open, and not once
                        // for the whole loop.
                        conv_photo();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }
                   

            }
            catch (SqlException ex)
            {
                // Because rows for earlier locations may already be saved, a failure caught here
                // can leave the item recorded in some locations and not in others.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Leaves con closed whether the loop finished, stopped partway or never ran.
                con.Close();
            }
        }

        private void PURCHASEMASTERUPDATE()
        {
            try
            {
                // Uses the same exact string test as the insert, so for a given flag value and
                // firm, insert and update reach the same set of locations.
                if (dlcpos == "True")
                {
                    cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@Action", "PMUPDATE");
                    cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_PrintName", prdctprntnm);
                    cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                    cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                    cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                    cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                    cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                    cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                    cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                    cmd.Parameters.AddWithValue("@ActAltUOM", 0);
                    cmd.Parameters.AddWithValue("@AlterUOM", cmbUOM.Text.Trim());
                    cmd.Parameters.AddWithValue("@UnitConversion", Convert.ToDecimal(0));
                    cmd.Parameters.AddWithValue("@BarCode", barcode);
                    cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                    cmd.Parameters.AddWithValue("@Manufacturer", txtMANUFACT.Text.Trim());
                    cmd.Parameters.AddWithValue("@Tax", gtax);
                    cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                    cmd.Parameters.AddWithValue("@Purchase_CostLP", txtLPCost.Text.Trim());
                    cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                    // As on insert, QOH and the opening balance are both sent as opnbal.
                    cmd.Parameters.AddWithValue("@QOH", opnbal);
                    cmd.Parameters.AddWithValue("@Free_Qty", "0");
                    cmd.Parameters.AddWithValue("@FQOH", FQOH);
                    cmd.Parameters.AddWithValue("@Expire", expire);
                    cmd.Parameters.AddWithValue("@SerialNo", 0);
                    cmd.Parameters.AddWithValue("@SerialNoGrp", 0);
                    cmd.Parameters.AddWithValue("@TrackInv", chkTRACKINVENTORY.Checked);
                    cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
                    cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
                    cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                    cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                    cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                    cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                    cmd.Parameters.AddWithValue("@MRP", mrp);
                    cmd.Parameters.AddWithValue("@Active", active);
                    cmd.Parameters.AddWithValue("@OpnRate", chk3);
                    cmd.Parameters.AddWithValue("@CessPer", cessper);
                    cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                    cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                    cmd.Parameters.AddWithValue("@RackLocation", cmbRackLocation.Text.Trim());
                    cmd.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                    cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                    cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                    cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                    cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                    // The modify date goes through Convert.ToDateTime like the create date. A
                    // value it cannot convert throws before this branch executes anything.
                    cmd.Parameters.AddWithValue("@Modify_Date", Convert.ToDateTime(date));
                    cmd.Parameters.AddWithValue("@ModifyId", suid);
                    cmd.Parameters.AddWithValue("@ModifyName", sname);
                    cmd.Parameters.AddWithValue("@Location", defloc);
                    cmd.Parameters.AddWithValue("@Firm", firm);
                    conv_photo();
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();
                }
                else
                {
                    // The location list is read again on every update, so any location listed for
                    // the firm at that moment receives an update call. What the procedure does for
                    // a location without an existing row is decided there.
                    string dtotblloc = "select Location from APOS_DefaultLocation where Firm=@Firm";
                    da = new SqlDataAdapter(dtotblloc, con);
                    da.SelectCommand.Parameters.AddWithValue("@Firm", firm);
                    dtTOTLOC = new DataTable();
                    da.Fill(dtTOTLOC);
                    // Runs the same per-location loop as the insert, with the same behavior when
                    // one location fails partway through.
                    foreach (DataRow dr in dtTOTLOC.AsEnumerable())
                    {
                        cmd = new SqlCommand("PURCHASEMASTERRECORD", con);
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@Action", "PMUPDATE");
                        cmd.Parameters.AddWithValue("@Item_Code", txtICode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Description", txtDescription.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_PrintName", prdctprntnm);
                        cmd.Parameters.AddWithValue("@Short_Code", txtSCode.Text.Trim());
                        cmd.Parameters.AddWithValue("@Alias_Name", txtAName.Text.Trim());
                        cmd.Parameters.AddWithValue("@Brand", cmbBrand.Text.Trim());
                        cmd.Parameters.AddWithValue("@Category", cmbICategory.Text.Trim());
                        cmd.Parameters.AddWithValue("@Item_Group", cmbIGroup.Text.Trim());
                        cmd.Parameters.AddWithValue("@HSN", txtHSN.Text.Trim());
                        cmd.Parameters.AddWithValue("@UOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@ActAltUOM", 0);
                        cmd.Parameters.AddWithValue("@AlterUOM", cmbUOM.Text.Trim());
                        cmd.Parameters.AddWithValue("@UnitConversion", Convert.ToDecimal(0));
                        cmd.Parameters.AddWithValue("@BarCode", barcode);
                        cmd.Parameters.AddWithValue("@BarCode_Print", "*" + barcode + "*");
                        cmd.Parameters.AddWithValue("@Manufacturer", txtMANUFACT.Text.Trim());
                        cmd.Parameters.AddWithValue("@Tax", gtax);
                        cmd.Parameters.AddWithValue("@Purchase_Cost", pcost);
                        cmd.Parameters.AddWithValue("@Purchase_CostLP", txtLPCost.Text.Trim());
                        cmd.Parameters.AddWithValue("@Opening_Balance", opnbal);
                        cmd.Parameters.AddWithValue("@QOH", opnbal);
                        cmd.Parameters.AddWithValue("@Free_Qty", "0");
                        cmd.Parameters.AddWithValue("@FQOH", FQOH);
                        cmd.Parameters.AddWithValue("@Expire", expire);
                        cmd.Parameters.AddWithValue("@SerialNo", 0);
                        cmd.Parameters.AddWithValue("@SerialNoGrp", 0);
                        cmd.Parameters.AddWithValue("@TrackInv", chkTRACKINVENTORY.Checked);
                        cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
                        cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
                        cmd.Parameters.AddWithValue("@ReOrder_Qty", txtRQty.Text.Trim());
                        cmd.Parameters.AddWithValue("@ReOrder_Level", txtRLevel.Text.Trim());
                        cmd.Parameters.AddWithValue("@Minimum_Level", txtMinLevel.Text.Trim());
                        cmd.Parameters.AddWithValue("@Maximum_Level", txtMaxLevel.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRP", mrp);
                        cmd.Parameters.AddWithValue("@Active", active);
                        cmd.Parameters.AddWithValue("@OpnRate", chk3);
                        cmd.Parameters.AddWithValue("@CessPer", cessper);
                        cmd.Parameters.AddWithValue("@Disc_Type", cmbDiscount.Text.Trim());
                        cmd.Parameters.AddWithValue("@IType", cmbITYPE.Text.Trim());
                        cmd.Parameters.AddWithValue("@RackLocation", cmbRackLocation.Text.Trim());
                        cmd.Parameters.AddWithValue("@Supplier_Code", txtSUPPCODE.Text.Trim());
                        cmd.Parameters.AddWithValue("@MRDDISC", mrddisc);
                        cmd.Parameters.AddWithValue("@MRD", txtMRD.Text.Trim());
                        cmd.Parameters.AddWithValue("@PMRDDISC", cmbPurDisc.Text.Trim());
                        cmd.Parameters.AddWithValue("@PMRD", txtPMRD.Text.Trim());
                        cmd.Parameters.AddWithValue("@Modify_Date", Convert.ToDateTime(date));
                        cmd.Parameters.AddWithValue("@ModifyId", suid);
                        cmd.Parameters.AddWithValue("@ModifyName", sname);
                        // As in the insert loop, the row's Location is turned into a string, and a
                        // DBNull value becomes an empty string.
                        cmd.Parameters.AddWithValue("@Location", dr["Location"].ToString());
                        cmd.Parameters.AddWithValue("@Firm", firm);
                        // conv_photo again runs for each location, after that location's command
                        // is built and while con is closed.
                        conv_photo();
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                    }
                }


            }
            catch (SqlException ex)
            {
                // The message is shown and not rethrown. Locations already updated before a
                // failure keep their changes.
                MessageBox.Show(ex.Message.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
            finally
            {
                // Closes the shared connection on every path, so the next database call can open
                // it again.
                con.Close();
            }
        }

    }

}
