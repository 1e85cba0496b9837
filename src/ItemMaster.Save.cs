/*
 * Saves the item entered on the ItemMaster form for the selected POS and firm. MandatoryAll first
 * copies the form controls into string fields, filling in defaults. It then runs existence queries
 * on item code, description and barcode, and uses the results to choose between updating and
 * inserting the item-master and purchase-master rows at a resolved default location. Inserts must
 * first pass an item-count gate in SP_CHECKDBCONFIG. After that it writes temp-rate rows for one
 * location or for each firm default location, then inserts, updates or deletes the item's discount
 * record. All database work shares the connection con and the command field cmd, and each call
 * opens and closes con itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace POS
{
	public partial class ItemMaster : Form
	{
		/// <summary>
		/// Runs the whole save in one pass. Any early return (duplicate description, limit refusal,
		/// user Cancel) skips every later step, including the rate, discount and form-reset steps.
		/// Fields such as opnbal, mrp, grate, pcost, defloc, gsize, gcolor and TaxType are set here
		/// before ITEMMASTERINSERT/UPDATE and PURCHASEMASTERINSERT/UPDATE are called. Moving an
		/// assignment below those calls changes what is set when they run.
		/// </summary>
		public void MandatoryAll()
		{
			// Both catch blocks turn every exception into a message box, and the finally block
			// closes con. An early return or a failure midway therefore leaves the connection
			// closed, but no transaction is used, so rows already written stay written.
			try
			{
				// Each checkbox state becomes the one-letter string Y or N; an unchecked box gives
				// N, not null.
				this.chk1 = (this.chkQSItem.Checked ? "Y" : "N");
				this.chk2 = (this.chkPOSBalance.Checked ? "Y" : "N");
				this.chk3 = (this.chkORate.Checked ? "Y" : "N");
				this.chk4 = (this.chkCItem.Checked ? "Y" : "N");
				this.chk5 = (this.chkPItem.Checked ? "Y" : "N");
				// Index 0 maps to F. Every other index, including -1 when nothing is selected,
				// maps to O.
				this.cmb1 = ((this.cmbType.SelectedIndex == 0) ? "F" : "O");
				this.expire = (this.chkExpire.Checked ? "Y" : "N");
				// Blank or whitespace-only text becomes the string 0. Otherwise the trimmed text
				// is kept with no numeric check, so 12.5 and abc are both passed on unchanged.
				this.opnbal = (string.IsNullOrEmpty(this.txtOpnBal.Text.Trim()) ? "0" : this.txtOpnBal.Text.Trim());
				// FQOH takes the same value as opnbal and reads the same opening-balance box, so
				// an empty box sets both to 0.
				this.FQOH = (string.IsNullOrEmpty(this.txtOpnBal.Text.Trim()) ? "0" : this.txtOpnBal.Text.Trim());
				// MRP, second rate, CESS percentage and purchase cost all follow the same rule:
				// blank becomes 0, anything else stays as trimmed text.
				this.mrp = (string.IsNullOrEmpty(this.txtMRP.Text.Trim()) ? "0" : this.txtMRP.Text.Trim());
				this.secondrate = (string.IsNullOrEmpty(this.txtSecondRate.Text.Trim()) ? "0" : this.txtSecondRate.Text.Trim());
				// Same default rule with the test inverted: non-empty rate text is kept and empty
				// becomes 0. Each save branch below recomputes this value the same way.
				this.grate = ((!string.IsNullOrEmpty(this.txtRate.Text.Trim())) ? this.txtRate.Text.Trim() : "0");
				this.cessper = (string.IsNullOrEmpty(this.txtCESS.Text.Trim()) ? "0" : this.txtCESS.Text.Trim());
				this.active = (this.chkActive.Checked ? "Y" : "N");
				// A checked rbtnP gives P. Anything else, including neither radio button being
				// checked, gives A.
				this.mrddisc = (this.rbtnP.Checked ? "P" : "A");
				string str = this.txtDescription.Text.Trim();
				// With no short code typed, the first character of the trimmed description is
				// used; for example, description Sugar gives S. If both boxes are empty,
				// Substring(0, 1) throws ArgumentOutOfRangeException, which the general catch
				// reports before any database call is made.
				this.scode = (string.IsNullOrEmpty(this.txtSCode.Text.Trim()) ? str.Substring(0, 1) : this.txtSCode.Text.Trim());
				// An empty barcode box falls back to the item code, so item 1021 with no barcode
				// is probed and saved with barcode 1021.
				this.barcode = (string.IsNullOrEmpty(this.txtBARCode.Text.Trim()) ? this.txtICode.Text.Trim() : this.txtBARCode.Text.Trim());
				this.pcost = (string.IsNullOrEmpty(this.txtPCost.Text.Trim()) ? "0" : this.txtPCost.Text.Trim());
				// First of four existence probes, each scoped to POS_Code and Firm. This one asks
				// whether the item code is already present for this POS.
				this.con.Open();
				string demandquery = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Firm=@Firm";
				this.cmd = new SqlCommand(demandquery, this.con);
				this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
				this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
				this.cmd.Parameters.AddWithValue("@Firm", this.firm);
				SqlDataReader reader = null;
				reader = this.cmd.ExecuteReader();
				// HasRows is read while the connection is still open, because the reader cannot be
				// used after con.Close. Only the presence of a row matters; no column value is
				// read.
				bool hasrows1 = reader != null && reader.HasRows;
				// Closing and reopening between probes discards each reader with its connection,
				// so the next command on con does not run while an earlier reader is still open.
				this.con.Close();
				this.con.Open();
				bool hasrows2 = false;
				// Second probe: does the trimmed description already exist for this POS and firm,
				// under any item code?
				string demandquery1 = "select Description from APOS_Item_Master where Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
				this.cmd = new SqlCommand(demandquery1, this.con);
				this.cmd.Parameters.AddWithValue("@Description", this.txtDescription.Text.Trim());
				this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
				this.cmd.Parameters.AddWithValue("@Firm", this.firm);
				SqlDataReader reader1 = null;
				reader1 = this.cmd.ExecuteReader();
				// hasrows2 drives both the update confirmation path and the refusal check for new
				// codes below.
				hasrows2 = reader1 != null && reader1.HasRows;
				this.con.Close();
				this.con.Open();
				bool hasrows3 = false;
				// Third probe: true only when a single row carries both this code and this
				// description, meaning the same item is being saved again.
				string demandquery2 = "select Item_Code,Description from APOS_Item_Master where Item_Code=@Item_Code and Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
				this.cmd = new SqlCommand(demandquery2, this.con);
				this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
				this.cmd.Parameters.AddWithValue("@Description", this.txtDescription.Text.Trim());
				this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
				this.cmd.Parameters.AddWithValue("@Firm", this.firm);
				SqlDataReader reader2 = null;
				reader2 = this.cmd.ExecuteReader();
				// hasrows3 is consulted only when both the code and the description already exist.
				hasrows3 = reader2 != null && reader2.HasRows;
				this.con.Close();
				this.con.Open();
				bool hasrows4 = false;
				// Fourth probe. It uses the barcode after the fallback above, so with an empty
				// barcode box it matches on item code plus description.
				string demandquery3 = "select Description from APOS_Item_Master where BarCode=@BarCode and Description=@Description and POS_Code=@POS_Code and Firm=@Firm";
				this.cmd = new SqlCommand(demandquery3, this.con);
				this.cmd.Parameters.AddWithValue("@BarCode", this.barcode);
				this.cmd.Parameters.AddWithValue("@Description", this.txtDescription.Text.Trim());
				this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
				this.cmd.Parameters.AddWithValue("@Firm", this.firm);
				SqlDataReader reader3 = null;
				reader3 = this.cmd.ExecuteReader();
				// hasrows4 is consulted only for a new item code, together with hasrows2.
				hasrows4 = reader3 != null && reader3.HasRows;
				this.con.Close();
				// poscode is set before the location lookup because that parameter reads the
				// field, not the combo box.
				this.poscode = this.cmbPOS.Text.Trim();
				// Resolves defloc, the location used by every item-master, purchase-master and
				// single-location temp-rate check that follows.
				string querydefloc = "select Location from APOS_LocationAssign where POS_Code=@POS_Code and Firm=@Firm";
				this.da = new SqlDataAdapter(querydefloc, this.con);
				this.da.SelectCommand.Parameters.AddWithValue("@POS_Code", this.poscode);
				this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
				this.ds = new DataSet();
				// No explicit Open is needed here, because SqlDataAdapter.Fill opens a closed
				// connection and closes it again after filling.
				this.da.Fill(this.ds, "APOS_LocationAssign");
				// Only the first row's Location is used if several are assigned. With no row,
				// defloc falls back to assignloc.
				if (this.ds.Tables["APOS_LocationAssign"].Rows.Count > 0)
					this.defloc = this.ds.Tables["APOS_LocationAssign"].Rows[0]["Location"].ToString();
				else
					this.defloc = this.assignloc;
				// Decision table. Code and description both present: the save proceeds only if
				// they are on the same row (hasrows3). Code present with a new description:
				// proceeds after confirmation. New code whose description already exists with the
				// same barcode: refused. Any other new code: saved as new. Example: code 501 is
				// new and description Tea exists under barcode 777, but this barcode is 888.
				// hasrows4 is false, so the item is saved as new.
				if (hasrows1)
				{
					// Both the code and the description exist; the update continues only if they
					// belong to the same row.
					if (hasrows2)
					{
						// OK continues into the update path. Cancel, which is also what closing
						// the dialog returns, is handled by the check after this block.
						DialogResult dialogResult1 = MessageBox.Show("Item Code Already Exist.Do you want to Update", "Update Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
						if (dialogResult1 == DialogResult.OK)
						{
							// If the description belongs to a different item code, the save stops
							// with a message before anything has been written.
							if (hasrows3)
							{
								// These fields are set again from the controls just before the
								// item-master write, with the same rules used at the top of the
								// method.
								this.active = (this.chkActive.Checked ? "Y" : "N");
								this.poscode = this.cmbPOS.Text.Trim();
								this.grate = ((!string.IsNullOrEmpty(this.txtRate.Text.Trim())) ? this.txtRate.Text.Trim() : "0");
								// Size and colour are blanked here, whatever cmbSize and cmbColor
								// hold.
								this.gsize = "";
								this.gcolor = "";
								// Item-master work runs only when a sales tax structure code is
								// selected. With none, this path goes straight to the
								// purchase-master step.
								if (!string.IsNullOrEmpty(this.cmbSTCODE.Text.Trim()))
								{
									this.gtax = this.cmbSTCODE.Text.Trim();
									// TaxType is looked up by the code in cmbPurcTax.
									string querytaxstru = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
									this.da = new SqlDataAdapter(querytaxstru, this.con);
									this.da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", this.cmbPurcTax.Text.Trim());
									this.dsTAXSTRUC = new DataSet();
									this.da.Fill(this.dsTAXSTRUC, "APOS_Tax_Structure");
									// If no structure row matches, TaxType is set to an empty
									// string and the save continues.
									if (this.dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows.Count > 0)
										this.TaxType = this.dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
									else
										this.TaxType = "";
									this.con.Open();
									// Checks for an item-master row at the resolved location, not
									// just the POS. The same code stored at another location
									// counts as missing and leads to an insert.
									string demandqueryloc = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
									this.cmd = new SqlCommand(demandqueryloc, this.con);
									this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
									this.cmd.Parameters.AddWithValue("@POS_Code", this.cmbPOS.Text.Trim());
									this.cmd.Parameters.AddWithValue("@Location", this.defloc);
									this.cmd.Parameters.AddWithValue("@Firm", this.firm);
									SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
									bool flag = sqlDataReader != null && sqlDataReader.HasRows;
									this.con.Close();
									// An existing row at this location is updated in place;
									// updates make no item-count check.
									if (flag)
									{
										this.ITEMMASTERUPDATE();
									}
									else
									{
										// Before any insert, SP_CHECKDBCONFIG is asked whether
										// another item is allowed, given tn, plantype, df, session
										// and firm.
										this.cmd = new SqlCommand("SP_CHECKDBCONFIG", this.con);
										this.cmd.CommandType = CommandType.StoredProcedure;
										this.cmd.Parameters.AddWithValue("@Action", (object)"Item");
										this.cmd.Parameters.AddWithValue("@TN", (object)this.tn);
										this.cmd.Parameters.AddWithValue("@PLANTYPE", (object)this.plantype);
										this.cmd.Parameters.AddWithValue("@DF", (object)this.df);
										this.cmd.Parameters.AddWithValue("@Session", (object)this.session);
										this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
										// @TEXTRETURN is an output parameter of up to 45
										// characters. Its value is read from cmd after
										// ExecuteNonQuery and after the connection closes, so cmd
										// must not be reassigned in between.
										this.cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
										this.cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
										this.con.Open();
										this.cmd.ExecuteNonQuery();
										this.con.Close();
										// Only the exact, case-sensitive text Allow permits the
										// insert; any other reply blocks it.
										if (this.cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
										{
											this.ITEMMASTERINSERT();
										}
										else
										{
											// A refused insert shows the limit message containing
											// tn and returns. The purchase-master, rate and
											// discount steps are then skipped for this save.
											int num1 = (int)MessageBox.Show("You can't create more than " + this.tn + " Item...For further please contact to administrator...https://vendor.example...");
											return;
										}
									}
								}
								// Purchase-master step for the same item code and location. It
								// runs whether or not the item-master step above ran, and POS is
								// not part of this key.
								this.con.Open();
								string demandquery2loc = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
								this.cmd = new SqlCommand(demandquery2loc, this.con);
								this.cmd.Parameters.AddWithValue("@Item_Code", (object)this.txtICode.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Location", (object)this.defloc);
								this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
								SqlDataReader sqlDataReader1 = this.cmd.ExecuteReader();
								bool hasrows5 = sqlDataReader1 != null && sqlDataReader1.HasRows;
								this.con.Close();
								// An existing purchase row at defloc is updated. Otherwise an
								// insert must pass the same item-count gate as the item master.
								if (hasrows5)
								{
									this.PURCHASEMASTERUPDATE();
								}
								else
								{
									// Same gate as above, built on a new command because the
									// purchase probe replaced cmd.
									this.cmd = new SqlCommand("SP_CHECKDBCONFIG", this.con);
									this.cmd.CommandType = CommandType.StoredProcedure;
									this.cmd.Parameters.AddWithValue("@Action", (object)"Item");
									this.cmd.Parameters.AddWithValue("@TN", (object)this.tn);
									this.cmd.Parameters.AddWithValue("@PLANTYPE", (object)this.plantype);
									this.cmd.Parameters.AddWithValue("@DF", (object)this.df);
									this.cmd.Parameters.AddWithValue("@Session", (object)this.session);
									this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
									this.cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
									this.cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
									this.con.Open();
									this.cmd.ExecuteNonQuery();
									this.con.Close();
									// As before, the output value is read only after the
									// connection has closed, which is fine because output
									// parameters are set once ExecuteNonQuery returns.
									if (this.cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
									{
										this.PURCHASEMASTERINSERT();
									}
									else
									{
										// Refusal here means the item-master write above may
										// already have happened, while the purchase row, rates and
										// discount are skipped.
										int num2 = (int)MessageBox.Show("You can't create more than " + this.tn + " Item...For further please contact to administrator...https://vendor.example...");
										return;
									}
								}
							}
							else
							{
								// The code exists and the description exists, but not on the same
								// row, so saving would give this code a description another item
								// already uses.
								MessageBox.Show("Item Description already Exist");
								return;
							}
						}
						// Cancel ends the save without any write; OK falls through to the rate and
						// discount steps below.
						if (dialogResult1 == DialogResult.Cancel)
							return;
					}
					else
					{
						// The code exists but the description is new for this POS. Confirming
						// continues with the same steps as the matched-row path, without the
						// hasrows3 check.
						DialogResult dialogResult3 = MessageBox.Show("Item Code Already Exist.Do you want to Update", "Update Record", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
						if (dialogResult3 == DialogResult.OK)
						{
							this.active = (this.chkActive.Checked ? "Y" : "N");
							this.poscode = this.cmbPOS.Text.Trim();
							this.grate = ((!string.IsNullOrEmpty(this.txtRate.Text.Trim())) ? this.txtRate.Text.Trim() : "0");
							this.gsize = "";
							this.gcolor = "";
							// Same sales-tax-structure gate as in the first update path, with the
							// same TaxType lookup through cmbPurcTax.
							if (!string.IsNullOrEmpty(this.cmbSTCODE.Text.Trim()))
							{
								this.gtax = this.cmbSTCODE.Text.Trim();
								string querytaxstru = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
								this.da = new SqlDataAdapter(querytaxstru, this.con);
								this.da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", (object)this.cmbPurcTax.Text.Trim());
								this.dsTAXSTRUC = new DataSet();
								this.da.Fill(this.dsTAXSTRUC, "APOS_Tax_Structure");
								if (this.dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows.Count > 0)
									this.TaxType = this.dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
								else
									this.TaxType = "";
								this.con.Open();
								string demandqueryloc1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
								this.cmd = new SqlCommand(demandqueryloc1, this.con);
								this.cmd.Parameters.AddWithValue("@Item_Code", (object)this.txtICode.Text.Trim());
								this.cmd.Parameters.AddWithValue("@POS_Code", (object)this.cmbPOS.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Location", (object)this.defloc);
								this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
								SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
								bool flag = sqlDataReader != null && sqlDataReader.HasRows;
								this.con.Close();
								// Update when the row exists at defloc; otherwise insert after the
								// item-count gate.
								if (flag)
								{
									this.ITEMMASTERUPDATE();
								}
								else
								{
									this.cmd = new SqlCommand("SP_CHECKDBCONFIG", this.con);
									this.cmd.CommandType = CommandType.StoredProcedure;
									this.cmd.Parameters.AddWithValue("@Action", (object)"Item");
									this.cmd.Parameters.AddWithValue("@TN", (object)this.tn);
									this.cmd.Parameters.AddWithValue("@PLANTYPE", (object)this.plantype);
									this.cmd.Parameters.AddWithValue("@DF", (object)this.df);
									this.cmd.Parameters.AddWithValue("@Session", (object)this.session);
									this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
									this.cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
									this.cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
									this.con.Open();
									this.cmd.ExecuteNonQuery();
									this.con.Close();
									if (this.cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
									{
										this.ITEMMASTERINSERT();
									}
									else
									{
										int num = (int)MessageBox.Show("You can't create more than " + this.tn + " Item...For further please contact to administrator...https://vendor.example...");
										return;
									}
								}
							}
							else
								MessageBox.Show("You can't Save Item Without Tax Structure");
							// Purchase-master sync, keyed on item code, location and firm as in
							// the first update path.
							this.con.Open();
							string demandquery2loc = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
							this.cmd = new SqlCommand(demandquery2loc, this.con);
							this.cmd.Parameters.AddWithValue("@Item_Code", (object)this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Location", (object)this.defloc);
							this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
							SqlDataReader reader4 = this.cmd.ExecuteReader();
							bool hasrows5 = reader4 != null && reader4.HasRows;
							this.con.Close();
							// Existing purchase row is updated; a missing one is inserted only
							// after SP_CHECKDBCONFIG returns Allow.
							if (hasrows5)
							{
								this.PURCHASEMASTERUPDATE();
							}
							else
							{
								this.cmd = new SqlCommand("SP_CHECKDBCONFIG", this.con);
								this.cmd.CommandType = CommandType.StoredProcedure;
								this.cmd.Parameters.AddWithValue("@Action", (object)"Item");
								this.cmd.Parameters.AddWithValue("@TN", (object)this.tn);
								this.cmd.Parameters.AddWithValue("@PLANTYPE", (object)this.plantype);
								this.cmd.Parameters.AddWithValue("@DF", (object)this.df);
								this.cmd.Parameters.AddWithValue("@Session", (object)this.session);
								this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
								this.cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
								this.cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
								this.con.Open();
								this.cmd.ExecuteNonQuery();
								this.con.Close();
								if (this.cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
								{
									this.PURCHASEMASTERINSERT();
								}
								else
								{
									int num = (int)MessageBox.Show("You can't create more than " + this.tn + " Item...For further please contact to administrator...https://vendor.example...");
									return;
								}
							}
						}
						// Cancel ends the save; OK continues to rates and discounts.
						if (dialogResult3 == DialogResult.Cancel)
							return;
					}
				}
				else if (hasrows2 & hasrows4)
				{
					// Reached only for a new code whose description and barcode together already
					// exist for this POS; nothing is written.
					MessageBox.Show("DESCRIPTION ALREADY EXIST PLEASE ENTER DIFFERENT ONE");
					return;
				}
				else
				{
					// New item code: fields are refreshed as in the update paths before the
					// tax-structure gate.
					this.active = (this.chkActive.Checked ? "Y" : "N");
					this.poscode = this.cmbPOS.Text.Trim();
					this.grate = ((!string.IsNullOrEmpty(this.txtRate.Text.Trim())) ? this.txtRate.Text.Trim() : "0");
					this.gsize = "";
					this.gcolor = "";
					// Without a sales tax structure, this path writes nothing to the item or
					// purchase master and shows no message, then carries on to rates and
					// discounts.
					if (!string.IsNullOrEmpty(this.cmbSTCODE.Text.Trim()))
					{
						this.gtax = this.cmbSTCODE.Text.Trim();
						string querytaxstru = "select Tax_Type from APOS_Tax_Structure where Tax_Structure_Code=@Tax_Structure_Code";
						this.da = new SqlDataAdapter(querytaxstru, this.con);
						this.da.SelectCommand.Parameters.AddWithValue("@Tax_Structure_Code", (object)this.cmbPurcTax.Text.Trim());
						this.dsTAXSTRUC = new DataSet();
						this.da.Fill(this.dsTAXSTRUC, "APOS_Tax_Structure");
						if (this.dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows.Count > 0)
							this.TaxType = this.dsTAXSTRUC.Tables["APOS_Tax_Structure"].Rows[0]["Tax_Type"].ToString();
						else
							this.TaxType = "";
						this.con.Open();
						// flag1: an item-master row for this code exists at defloc under this POS.
						// Rows stored under other POS codes are not counted, because POS is part
						// of the key.
						bool flag1 = false;
						string demandqueryloc1 = "select Item_Code from APOS_Item_Master where Item_Code=@Item_Code and POS_Code=@POS_Code and Location=@Location and Firm=@Firm";
						this.cmd = new SqlCommand(demandqueryloc1, this.con);
						this.cmd.Parameters.AddWithValue("@Item_Code", (object)this.txtICode.Text.Trim());
						this.cmd.Parameters.AddWithValue("@POS_Code", (object)this.poscode);
						this.cmd.Parameters.AddWithValue("@Location", (object)this.defloc);
						this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
						SqlDataReader sqlDataReader1 = this.cmd.ExecuteReader();
						flag1 = sqlDataReader1 != null && sqlDataReader1.HasRows;
						this.con.Close();
						this.con.Open();
						// flag2: a purchase-master row exists at defloc. This key has no POS, so a
						// row created while saving for another POS is found.
						bool flag2 = false;
						string demandquery2loc = "select Item_Code,Location from APOS_PurchaseMaster where Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
						this.cmd = new SqlCommand(demandquery2loc, this.con);
						this.cmd.Parameters.AddWithValue("@Item_Code", (object)this.txtICode.Text.Trim());
						this.cmd.Parameters.AddWithValue("@Location", (object)this.defloc);
						this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
						SqlDataReader sqlDataReader2 = this.cmd.ExecuteReader();
						flag2 = sqlDataReader2 != null && sqlDataReader2.HasRows;
						this.con.Close();
						// Both rows exist, so both are updated with no item-count check.
						if (flag1 & flag2)
						{
							this.ITEMMASTERUPDATE();
							this.PURCHASEMASTERUPDATE();
						}
						else if (!flag1 & flag2)
						{
							// The purchase row exists but the item-master row does not, so only
							// the item master is inserted, after the item-count gate.
							this.cmd = new SqlCommand("SP_CHECKDBCONFIG", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", (object)"Item");
							this.cmd.Parameters.AddWithValue("@TN", (object)this.tn);
							this.cmd.Parameters.AddWithValue("@PLANTYPE", (object)this.plantype);
							this.cmd.Parameters.AddWithValue("@DF", (object)this.df);
							this.cmd.Parameters.AddWithValue("@Session", (object)this.session);
							this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
							this.cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
							this.cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
							if (this.cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
							{
								this.ITEMMASTERINSERT();
							}
							else
							{
								int num3 = (int)MessageBox.Show("You can't create more than " + this.tn + " Item...For further please contact to administrator...https://vendor.example...");
								return;
							}
						}
						else
						{
							// Reached whenever no purchase row exists, whether or not flag1 is
							// set. After the gate, both tables receive inserts.
							this.cmd = new SqlCommand("SP_CHECKDBCONFIG", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", (object)"Item");
							this.cmd.Parameters.AddWithValue("@TN", (object)this.tn);
							this.cmd.Parameters.AddWithValue("@PLANTYPE", (object)this.plantype);
							this.cmd.Parameters.AddWithValue("@DF", (object)this.df);
							this.cmd.Parameters.AddWithValue("@Session", (object)this.session);
							this.cmd.Parameters.AddWithValue("@Firm", (object)this.firm);
							this.cmd.Parameters.Add("@TEXTRETURN", SqlDbType.VarChar, 45);
							this.cmd.Parameters["@TEXTRETURN"].Direction = ParameterDirection.Output;
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
							if (this.cmd.Parameters["@TEXTRETURN"].Value.ToString().Equals("Allow"))
							{
								// Item codes above 100 call GETITEMCURRSERIES before inserting;
								// for example, 150 does and 42 does not. A non-numeric code makes
								// Convert.ToInt32 throw FormatException, which the catch below
								// handles, so neither insert runs.
								if (Convert.ToInt32(this.txtICode.Text.Trim()) > 100)
									this.GETITEMCURRSERIES();
								this.ITEMMASTERINSERT();
								this.PURCHASEMASTERINSERT();
							}
							else
							{
								// A refusal here leaves both tables untouched for this item and
								// skips the rate and discount steps.
								int num3 = (int)MessageBox.Show("You can't create more than " + this.tn + " Item...For further please contact to administrator...https://vendor.example...");
								return;
							}
						}
					}
				}
				// Second and third rates default to 0 when blank. grate, mrp, pcost and opnbal
				// keep the values set earlier, so the rate writes below see the same defaults as
				// the master writes.
				this.rate1 = (string.IsNullOrEmpty(this.txtSecondRate.Text.Trim()) ? "0" : this.txtSecondRate.Text.Trim());
				this.rate2 = (string.IsNullOrEmpty(this.txtThirdRate.Text.Trim()) ? "0" : this.txtThirdRate.Text.Trim());
				this.poscode = this.cmbPOS.Text.Trim();
				// When dlcpos is the string True, temp rates are written only at defloc. Otherwise
				// one write is made for each firm default location.
				if (this.dlcpos == "True")
				{
					// When savemrp is True, there is one temp-rate row per POS, item and location,
					// and its MRP is overwritten. Otherwise rows are also keyed by MRP, so a new
					// MRP adds a row instead of replacing one.
					if (this.savemrp == "True")
					{
						this.con.Open();
						// Probe without MRP in the key: any existing row for this POS, item and
						// location counts as a match.
						string demandqueryrate = "select MRP from APOS_TempRate where POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
						this.cmd = new SqlCommand(demandqueryrate, this.con);
						this.cmd.Parameters.AddWithValue("@POS_code", this.poscode);
						this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
						this.cmd.Parameters.AddWithValue("@Location", this.defloc);
						this.cmd.Parameters.AddWithValue("@Firm", this.firm);
						SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
						bool flag = sqlDataReader != null && sqlDataReader.HasRows;
						this.con.Close();
						if (flag)
						{
							// TIUPDATE sends no opening balance, quantity on hand, free quantity
							// or create date, so those figures of an existing row are not part of
							// this call.
							this.cmd = new SqlCommand("TEMPITEMRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "TIUPDATE");
							this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Item_Description", this.txtDescription.Text.Trim());
							this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
							this.cmd.Parameters.AddWithValue("@MRDDISC", this.mrddisc);
							this.cmd.Parameters.AddWithValue("@MRD", this.txtMRD.Text.Trim());
							this.cmd.Parameters.AddWithValue("@PMRDDISC", this.cmbPurDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@PMRD", this.txtPMRD.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Rate_F", this.grate);
							this.cmd.Parameters.AddWithValue("@Rate_S", this.rate1);
							this.cmd.Parameters.AddWithValue("@Rate_T", this.rate2);
							this.cmd.Parameters.AddWithValue("@Sale_Tax", this.cmbSTCODE.Text.Trim());
							// Dates are parsed from the picker text with Convert.ToDateTime under
							// the current culture. Text that does not parse throws FormatException
							// before the procedure runs.
							this.cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
							this.cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
							this.cmd.Parameters.AddWithValue("@Pur_Cost", this.pcost);
							this.cmd.Parameters.AddWithValue("@Pur_Tax", this.cmbPurcTax.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Pur_CostLP", this.txtLPCost.Text.Trim());
							this.cmd.Parameters.AddWithValue("@TRSupplier_Code", this.txtSUPPCODE.Text.Trim());
							// this.date is converted the same way and sent as the modification
							// date.
							this.cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(this.date));
							this.cmd.Parameters.AddWithValue("@POS_Code", this.poscode);
							this.cmd.Parameters.AddWithValue("@Location", this.defloc);
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
						else
						{
							// TIINSERT sets both opening balance and quantity on hand from opnbal,
							// with free quantity 0. For example, an opening-balance box of 25
							// gives Opn_Bal 25 and QOH 25.
							this.cmd = new SqlCommand("TEMPITEMRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "TIINSERT");
							this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Item_Description", this.txtDescription.Text.Trim());
							this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
							this.cmd.Parameters.AddWithValue("@MRDDISC", this.mrddisc);
							this.cmd.Parameters.AddWithValue("@MRD", this.txtMRD.Text.Trim());
							this.cmd.Parameters.AddWithValue("@PMRDDISC", this.cmbPurDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@PMRD", this.txtPMRD.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Rate_F", this.grate);
							this.cmd.Parameters.AddWithValue("@Rate_S", this.rate1);
							this.cmd.Parameters.AddWithValue("@Rate_T", this.rate2);
							this.cmd.Parameters.AddWithValue("@Sale_Tax", this.cmbSTCODE.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Opn_Bal", this.opnbal);
							this.cmd.Parameters.AddWithValue("@QOH", this.opnbal);
							this.cmd.Parameters.AddWithValue("@Free_Qty", "0");
							this.cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
							this.cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
							this.cmd.Parameters.AddWithValue("@Pur_Cost", this.pcost);
							this.cmd.Parameters.AddWithValue("@Pur_Tax", this.cmbPurcTax.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Pur_CostLP", this.txtLPCost.Text.Trim());
							this.cmd.Parameters.AddWithValue("@TRSupplier_Code", this.txtSUPPCODE.Text.Trim());
							// A new row gets this.date as both its create and modify date.
							this.cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(this.date));
							this.cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(this.date));
							this.cmd.Parameters.AddWithValue("@POS_Code", this.poscode);
							this.cmd.Parameters.AddWithValue("@Location", this.defloc);
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
					}
					else
					{
						this.con.Open();
						// MRP is part of the key here. An item at MRP 50 re-saved at 55 does not
						// match the existing row and takes the TIMINSERT branch.
						string demandquerymrp = "select MRP from APOS_TempRate where MRP=@MRP and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
						this.cmd = new SqlCommand(demandquerymrp, this.con);
						this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
						this.cmd.Parameters.AddWithValue("@POS_code", this.poscode);
						this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
						this.cmd.Parameters.AddWithValue("@Location", this.defloc);
						this.cmd.Parameters.AddWithValue("@Firm", this.firm);
						SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
						bool hasrows5 = sqlDataReader != null && sqlDataReader.HasRows;
						this.con.Close();
						if (hasrows5)
						{
							// Same MRP already on file: that row is refreshed without sending its
							// stock fields.
							this.cmd = new SqlCommand("TEMPITEMRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "TIMUPDATE");
							this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Item_Description", this.txtDescription.Text.Trim());
							this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
							this.cmd.Parameters.AddWithValue("@MRDDISC", this.mrddisc);
							this.cmd.Parameters.AddWithValue("@MRD", this.txtMRD.Text.Trim());
							this.cmd.Parameters.AddWithValue("@PMRDDISC", this.cmbPurDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@PMRD", this.txtPMRD.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Rate_F", this.grate);
							this.cmd.Parameters.AddWithValue("@Rate_S", this.rate1);
							this.cmd.Parameters.AddWithValue("@Rate_T", this.rate2);
							this.cmd.Parameters.AddWithValue("@Sale_Tax", this.cmbSTCODE.Text.Trim());
							this.cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
							this.cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
							this.cmd.Parameters.AddWithValue("@Pur_Cost", this.pcost);
							this.cmd.Parameters.AddWithValue("@Pur_Tax", this.cmbPurcTax.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Pur_CostLP", this.txtLPCost.Text.Trim());
							this.cmd.Parameters.AddWithValue("@TRSupplier_Code", this.txtSUPPCODE.Text.Trim());
							this.cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(this.date));
							this.cmd.Parameters.AddWithValue("@POS_Code", this.poscode);
							this.cmd.Parameters.AddWithValue("@Location", this.defloc);
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
						else
						{
							// New MRP for this item and location: a separate row is created with
							// the opening balance as its quantity.
							this.cmd = new SqlCommand("TEMPITEMRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "TIMINSERT");
							this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Item_Description", this.txtDescription.Text.Trim());
							this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
							this.cmd.Parameters.AddWithValue("@MRDDISC", this.mrddisc);
							this.cmd.Parameters.AddWithValue("@MRD", this.txtMRD.Text.Trim());
							this.cmd.Parameters.AddWithValue("@PMRDDISC", this.cmbPurDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@PMRD", this.txtPMRD.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Rate_F", this.grate);
							this.cmd.Parameters.AddWithValue("@Rate_S", this.rate1);
							this.cmd.Parameters.AddWithValue("@Rate_T", this.rate2);
							this.cmd.Parameters.AddWithValue("@Sale_Tax", this.cmbSTCODE.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Opn_Bal", this.opnbal);
							this.cmd.Parameters.AddWithValue("@QOH", this.opnbal);
							this.cmd.Parameters.AddWithValue("@Free_Qty", "0");
							this.cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
							this.cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
							this.cmd.Parameters.AddWithValue("@Pur_Cost", this.pcost);
							this.cmd.Parameters.AddWithValue("@Pur_Tax", this.cmbPurcTax.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Pur_CostLP", this.txtLPCost.Text.Trim());
							this.cmd.Parameters.AddWithValue("@TRSupplier_Code", this.txtSUPPCODE.Text.Trim());
							this.cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(this.date));
							this.cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(this.date));
							this.cmd.Parameters.AddWithValue("@POS_Code", this.poscode);
							this.cmd.Parameters.AddWithValue("@Location", this.defloc);
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
							// PMQOHCHANGE runs only after a new MRP row is inserted, not after
							// updates and not in the savemrp branch.
							this.PMQOHCHANGE();
						}
					}
				}
				else
				{
					// Location list for the firm. An empty table means this branch writes no
					// temp-rate row.
					string querytotloc = "select Location from APOS_DefaultLocation where Firm=@Firm";
					this.da = new SqlDataAdapter(querytotloc, this.con);
					this.da.SelectCommand.Parameters.AddWithValue("@Firm", this.firm);
					this.dtTOTLOC = new DataTable();
					this.da.Fill(this.dtTOTLOC);
					// Each location repeats the same check-then-write as the single-location
					// branch, using the row's Location in place of defloc. For example, locations
					// A and B give two probes and two writes.
					foreach (DataRow dataRow in this.dtTOTLOC.AsEnumerable())
					{
						// savemrp does not change inside the loop, so every location takes the
						// same kind of branch.
						if (this.savemrp == "True")
						{
							this.con.Open();
							string demandqueryrate = "select MRP from APOS_TempRate where POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
							this.cmd = new SqlCommand(demandqueryrate, this.con);
							this.cmd.Parameters.AddWithValue("@POS_code", this.poscode);
							this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
							// The current DataRow supplies the Location for both the probe and the
							// write below, so each write targets the location that was probed.
							this.cmd.Parameters.AddWithValue("@Location", dataRow["Location"].ToString());
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
							bool flag = sqlDataReader != null && sqlDataReader.HasRows;
							this.con.Close();
							if (flag)
							{
								this.cmd = new SqlCommand("TEMPITEMRECORD", this.con);
								this.cmd.CommandType = CommandType.StoredProcedure;
								this.cmd.Parameters.AddWithValue("@Action", "TIUPDATE");
								this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Item_Description", this.txtDescription.Text.Trim());
								this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
								this.cmd.Parameters.AddWithValue("@MRDDISC", this.mrddisc);
								this.cmd.Parameters.AddWithValue("@MRD", this.txtMRD.Text.Trim());
								this.cmd.Parameters.AddWithValue("@PMRDDISC", this.cmbPurDisc.Text.Trim());
								this.cmd.Parameters.AddWithValue("@PMRD", this.txtPMRD.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Rate_F", this.grate);
								this.cmd.Parameters.AddWithValue("@Rate_S", this.rate1);
								this.cmd.Parameters.AddWithValue("@Rate_T", this.rate2);
								this.cmd.Parameters.AddWithValue("@Sale_Tax", this.cmbSTCODE.Text.Trim());
								this.cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
								this.cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
								this.cmd.Parameters.AddWithValue("@Pur_Cost", this.pcost);
								this.cmd.Parameters.AddWithValue("@Pur_Tax", this.cmbPurcTax.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Pur_CostLP", this.txtLPCost.Text.Trim());
								this.cmd.Parameters.AddWithValue("@TRSupplier_Code", this.txtSUPPCODE.Text.Trim());
								this.cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(this.date));
								this.cmd.Parameters.AddWithValue("@POS_Code", this.poscode);
								this.cmd.Parameters.AddWithValue("@Location", dataRow["Location"].ToString());
								this.cmd.Parameters.AddWithValue("@Firm", this.firm);
								this.con.Open();
								this.cmd.ExecuteNonQuery();
								this.con.Close();
							}
							else
							{
								this.cmd = new SqlCommand("TEMPITEMRECORD", this.con);
								this.cmd.CommandType = CommandType.StoredProcedure;
								this.cmd.Parameters.AddWithValue("@Action", "TIINSERT");
								this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Item_Description", this.txtDescription.Text.Trim());
								this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
								this.cmd.Parameters.AddWithValue("@MRDDISC", this.mrddisc);
								this.cmd.Parameters.AddWithValue("@MRD", this.txtMRD.Text.Trim());
								this.cmd.Parameters.AddWithValue("@PMRDDISC", this.cmbPurDisc.Text.Trim());
								this.cmd.Parameters.AddWithValue("@PMRD", this.txtPMRD.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Rate_F", this.grate);
								this.cmd.Parameters.AddWithValue("@Rate_S", this.rate1);
								this.cmd.Parameters.AddWithValue("@Rate_T", this.rate2);
								this.cmd.Parameters.AddWithValue("@Sale_Tax", this.cmbSTCODE.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Opn_Bal", this.opnbal);
								this.cmd.Parameters.AddWithValue("@QOH", this.opnbal);
								this.cmd.Parameters.AddWithValue("@Free_Qty", "0");
								this.cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
								this.cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
								this.cmd.Parameters.AddWithValue("@Pur_Cost", this.pcost);
								this.cmd.Parameters.AddWithValue("@Pur_Tax", this.cmbPurcTax.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Pur_CostLP", this.txtLPCost.Text.Trim());
								this.cmd.Parameters.AddWithValue("@TRSupplier_Code", this.txtSUPPCODE.Text.Trim());
								this.cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(this.date));
								this.cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(this.date));
								this.cmd.Parameters.AddWithValue("@POS_Code", this.poscode);
								this.cmd.Parameters.AddWithValue("@Location", dataRow["Location"].ToString());
								this.cmd.Parameters.AddWithValue("@Firm", this.firm);
								this.con.Open();
								this.cmd.ExecuteNonQuery();
								this.con.Close();
							}
						}
						else
						{
							this.con.Open();
							// MRP-keyed probe as in the single-location branch, repeated for each
							// location.
							string demandquerymrp = "select MRP from APOS_TempRate where MRP=@MRP and POS_Code=@POS_Code and Item_Code=@Item_Code and Location=@Location and Firm=@Firm";
							this.cmd = new SqlCommand(demandquerymrp, this.con);
							this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
							this.cmd.Parameters.AddWithValue("@POS_code", this.poscode);
							this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Location", dataRow["Location"].ToString());
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
							bool flag = sqlDataReader != null && sqlDataReader.HasRows;
							this.con.Close();
							if (flag)
							{
								this.cmd = new SqlCommand("TEMPITEMRECORD", this.con);
								this.cmd.CommandType = CommandType.StoredProcedure;
								this.cmd.Parameters.AddWithValue("@Action", "TIMUPDATE");
								this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Item_Description", this.txtDescription.Text.Trim());
								this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
								this.cmd.Parameters.AddWithValue("@MRDDISC", this.mrddisc);
								this.cmd.Parameters.AddWithValue("@MRD", this.txtMRD.Text.Trim());
								this.cmd.Parameters.AddWithValue("@PMRDDISC", this.cmbPurDisc.Text.Trim());
								this.cmd.Parameters.AddWithValue("@PMRD", this.txtPMRD.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Rate_F", this.grate);
								this.cmd.Parameters.AddWithValue("@Rate_S", this.rate1);
								this.cmd.Parameters.AddWithValue("@Rate_T", this.rate2);
								this.cmd.Parameters.AddWithValue("@Sale_Tax", this.cmbSTCODE.Text.Trim());
								this.cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
								this.cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
								this.cmd.Parameters.AddWithValue("@Pur_Cost", this.pcost);
								this.cmd.Parameters.AddWithValue("@Pur_Tax", this.cmbPurcTax.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Pur_CostLP", this.txtLPCost.Text.Trim());
								this.cmd.Parameters.AddWithValue("@TRSupplier_Code", this.txtSUPPCODE.Text.Trim());
								this.cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(this.date));
								this.cmd.Parameters.AddWithValue("@POS_Code", this.poscode);
								this.cmd.Parameters.AddWithValue("@Location", dataRow["Location"].ToString());
								this.cmd.Parameters.AddWithValue("@Firm", this.firm);
								this.con.Open();
								this.cmd.ExecuteNonQuery();
								this.con.Close();
							}
							else
							{
								this.cmd = new SqlCommand("TEMPITEMRECORD", this.con);
								this.cmd.CommandType = CommandType.StoredProcedure;
								this.cmd.Parameters.AddWithValue("@Action", "TIMINSERT");
								this.cmd.Parameters.AddWithValue("@Item_Code", this.txtICode.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Item_Description", this.txtDescription.Text.Trim());
								this.cmd.Parameters.AddWithValue("@MRP", this.mrp);
								this.cmd.Parameters.AddWithValue("@MRDDISC", this.mrddisc);
								this.cmd.Parameters.AddWithValue("@MRD", this.txtMRD.Text.Trim());
								this.cmd.Parameters.AddWithValue("@PMRDDISC", this.cmbPurDisc.Text.Trim());
								this.cmd.Parameters.AddWithValue("@PMRD", this.txtPMRD.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Rate_F", this.grate);
								this.cmd.Parameters.AddWithValue("@Rate_S", this.rate1);
								this.cmd.Parameters.AddWithValue("@Rate_T", this.rate2);
								this.cmd.Parameters.AddWithValue("@Sale_Tax", this.cmbSTCODE.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Opn_Bal", this.opnbal);
								this.cmd.Parameters.AddWithValue("@QOH", this.opnbal);
								this.cmd.Parameters.AddWithValue("@Free_Qty", "0");
								this.cmd.Parameters.AddWithValue("@MFG_Date", Convert.ToDateTime(this.dateMFG.Text));
								this.cmd.Parameters.AddWithValue("@Expiry_Date", Convert.ToDateTime(this.dateExpiry.Text));
								this.cmd.Parameters.AddWithValue("@Pur_Cost", this.pcost);
								this.cmd.Parameters.AddWithValue("@Pur_Tax", this.cmbPurcTax.Text.Trim());
								this.cmd.Parameters.AddWithValue("@Pur_CostLP", this.txtLPCost.Text.Trim());
								this.cmd.Parameters.AddWithValue("@TRSupplier_Code", this.txtSUPPCODE.Text.Trim());
								this.cmd.Parameters.AddWithValue("@CreateDate", Convert.ToDateTime(this.date));
								this.cmd.Parameters.AddWithValue("@ModifyDate", Convert.ToDateTime(this.date));
								this.cmd.Parameters.AddWithValue("@POS_Code", this.poscode);
								this.cmd.Parameters.AddWithValue("@Location", dataRow["Location"].ToString());
								this.cmd.Parameters.AddWithValue("@Firm", this.firm);
								this.con.Open();
								this.cmd.ExecuteNonQuery();
								this.con.Close();
								// As in the single-location branch, PMQOHCHANGE follows each new
								// MRP row, so with several locations it can run once per location.
								this.PMQOHCHANGE();
							}
						}
					}
				}
				// A selected discount code writes the item's discount row. An empty selection
				// deletes it instead, in the else block.
				if (!string.IsNullOrEmpty(this.cmbDisc.Text.Trim()))
				{
					// An empty discount value stores both the percent and the amount as 0.
					if (string.IsNullOrEmpty(this.txtDisc.Text.Trim()))
					{
						this.ddiscper = "0";
						this.ddiscamt = "0";
					}
					else if (this.cmbDiscount.Text.Trim().Equals("A - Amount"))
					{
						// Only the exact label A - Amount is treated as an amount; any other entry
						// is a percentage. Example: 10 with A - Amount gives DiscAmt 10 and
						// Discount 0, while 10 with any other label gives Discount 10 and DiscAmt
						// 0.
						this.ddiscamt = this.txtDisc.Text.Trim();
						this.ddiscper = "0";
					}
					else
					{
						this.ddiscper = this.txtDisc.Text.Trim();
						this.ddiscamt = "0";
					}
					// dappon is compared against four values with separate ifs. A value matching
					// none of them writes no discount row, and the delete in the else block does
					// not run either.
					if (this.dappon == "ItemFixed")
					{
						this.con.Open();
						// The probe is keyed only on Code and Firm, not on POS or discount code.
						// Any discount row already stored under this item code for the firm
						// therefore leads to an update.
						string demandqueryfixitem = "select Code from APOS_Discount_Master where Code=@Code and Firm=@Firm";
						this.cmd = new SqlCommand(demandqueryfixitem, this.con);
						this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
						this.cmd.Parameters.AddWithValue("@Firm", this.firm);
						SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
						bool flag = sqlDataReader != null && sqlDataReader.HasRows;
						this.con.Close();
						if (flag)
						{
							// Apart from the discount code and value, the update takes its
							// settings from the d-prefixed fields rather than from form controls.
							this.cmd = new SqlCommand("DISCOUNTRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "DISCITEMFIXEDUPDATE");
							this.cmd.Parameters.AddWithValue("@POS_Code", this.dpos);
							this.cmd.Parameters.AddWithValue("@Discount_Code", this.cmbDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Description", this.ddesc);
							this.cmd.Parameters.AddWithValue("@Type", this.dtype);
							this.cmd.Parameters.AddWithValue("@Discount_Type", this.ddisctype);
							this.cmd.Parameters.AddWithValue("@DiscRange_From", this.drangefrm);
							this.cmd.Parameters.AddWithValue("@DiscRange_To", this.dtofrm);
							this.cmd.Parameters.AddWithValue("@From_Date", this.dfrmdate);
							this.cmd.Parameters.AddWithValue("@To_Date", this.dtodate);
							this.cmd.Parameters.AddWithValue("@From_Time", this.dfrmtime);
							this.cmd.Parameters.AddWithValue("@To_Time", this.dtotime);
							this.cmd.Parameters.AddWithValue("@Discount", this.ddiscper);
							this.cmd.Parameters.AddWithValue("@DiscAmt", this.ddiscamt);
							this.cmd.Parameters.AddWithValue("@Discount_Flag", this.ddiscflag);
							this.cmd.Parameters.AddWithValue("@Discount_Status", this.dstatus);
							this.cmd.Parameters.AddWithValue("@Days", this.ddays);
							this.cmd.Parameters.AddWithValue("@Applicable_On", this.dappon);
							this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
						else
						{
							// The fixed-item insert sends columns the update omits. Billed, free
							// quantity and offer values start at 0, the free item is the item
							// itself, and the happy rate is the trimmed rate box text.
							this.cmd = new SqlCommand("DISCOUNTRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "DISCITEMFIXEDINSERT");
							this.cmd.Parameters.AddWithValue("@POS_Code", this.dpos);
							this.cmd.Parameters.AddWithValue("@Discount_Code", this.cmbDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Description", this.ddesc);
							this.cmd.Parameters.AddWithValue("@Type", this.dtype);
							this.cmd.Parameters.AddWithValue("@Discount_Type", this.ddisctype);
							this.cmd.Parameters.AddWithValue("@DiscRange_From", this.drangefrm);
							this.cmd.Parameters.AddWithValue("@DiscRange_To", this.dtofrm);
							this.cmd.Parameters.AddWithValue("@From_Date", this.dfrmdate);
							this.cmd.Parameters.AddWithValue("@To_Date", this.dtodate);
							this.cmd.Parameters.AddWithValue("@From_Time", this.dfrmtime);
							this.cmd.Parameters.AddWithValue("@To_Time", this.dtotime);
							this.cmd.Parameters.AddWithValue("@Discount", this.ddiscper);
							this.cmd.Parameters.AddWithValue("@DiscAmt", this.ddiscamt);
							this.cmd.Parameters.AddWithValue("@Discount_Flag", this.ddiscflag);
							this.cmd.Parameters.AddWithValue("@Discount_Status", this.dstatus);
							this.cmd.Parameters.AddWithValue("@Days", this.ddays);
							this.cmd.Parameters.AddWithValue("@Applicable_On", this.dappon);
							this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Billed", "0");
							this.cmd.Parameters.AddWithValue("@Free_Qty", "0");
							this.cmd.Parameters.AddWithValue("@Free_Item", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Happy_Rate", this.txtRate.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Off_Billed", "0");
							this.cmd.Parameters.AddWithValue("@Off_Discount", "0");
							this.cmd.Parameters.AddWithValue("@Off_BilledS", "0");
							this.cmd.Parameters.AddWithValue("@Off_DiscountS", "0");
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
					}
					// Item discounts follow the same probe-then-write pattern, without the extra
					// insert columns used for fixed items.
					if (this.dappon == "Item")
					{
						this.con.Open();
						string demandqueryitem = "select Code from APOS_Discount_Master where Code=@Code and Firm=@Firm";
						this.cmd = new SqlCommand(demandqueryitem, this.con);
						this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
						this.cmd.Parameters.AddWithValue("@Firm", this.firm);
						SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
						bool flag = sqlDataReader != null && sqlDataReader.HasRows;
						this.con.Close();
						if (flag)
						{
							this.cmd = new SqlCommand("DISCOUNTRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "DISCITEMUPDATE");
							this.cmd.Parameters.AddWithValue("@POS_Code", this.dpos);
							this.cmd.Parameters.AddWithValue("@Discount_Code", this.cmbDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Description", this.ddesc);
							this.cmd.Parameters.AddWithValue("@Type", this.dtype);
							this.cmd.Parameters.AddWithValue("@Discount_Type", this.ddisctype);
							this.cmd.Parameters.AddWithValue("@DiscRange_From", this.drangefrm);
							this.cmd.Parameters.AddWithValue("@DiscRange_To", this.dtofrm);
							this.cmd.Parameters.AddWithValue("@From_Date", this.dfrmdate);
							this.cmd.Parameters.AddWithValue("@To_Date", this.dtodate);
							this.cmd.Parameters.AddWithValue("@From_Time", this.dfrmtime);
							this.cmd.Parameters.AddWithValue("@To_Time", this.dtotime);
							this.cmd.Parameters.AddWithValue("@Discount", this.ddiscper);
							this.cmd.Parameters.AddWithValue("@DiscAmt", this.ddiscamt);
							this.cmd.Parameters.AddWithValue("@Discount_Flag", this.ddiscflag);
							this.cmd.Parameters.AddWithValue("@Discount_Status", this.dstatus);
							this.cmd.Parameters.AddWithValue("@Days", this.ddays);
							this.cmd.Parameters.AddWithValue("@Applicable_On", this.dappon);
							this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
						else
						{
							this.cmd = new SqlCommand("DISCOUNTRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "DISCITEMINSERT");
							this.cmd.Parameters.AddWithValue("@POS_Code", this.dpos);
							this.cmd.Parameters.AddWithValue("@Discount_Code", this.cmbDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Description", this.ddesc);
							this.cmd.Parameters.AddWithValue("@Type", this.dtype);
							this.cmd.Parameters.AddWithValue("@Discount_Type", this.ddisctype);
							this.cmd.Parameters.AddWithValue("@DiscRange_From", this.drangefrm);
							this.cmd.Parameters.AddWithValue("@DiscRange_To", this.dtofrm);
							this.cmd.Parameters.AddWithValue("@From_Date", this.dfrmdate);
							this.cmd.Parameters.AddWithValue("@To_Date", this.dtodate);
							this.cmd.Parameters.AddWithValue("@From_Time", this.dfrmtime);
							this.cmd.Parameters.AddWithValue("@To_Time", this.dtotime);
							this.cmd.Parameters.AddWithValue("@Discount", this.ddiscper);
							this.cmd.Parameters.AddWithValue("@DiscAmt", this.ddiscamt);
							this.cmd.Parameters.AddWithValue("@Discount_Flag", this.ddiscflag);
							this.cmd.Parameters.AddWithValue("@Discount_Status", this.dstatus);
							this.cmd.Parameters.AddWithValue("@Days", this.ddays);
							this.cmd.Parameters.AddWithValue("@Applicable_On", this.dappon);
							this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
					}
					// Category discounts send the same parameter set as the Item action; only the
					// Action text differs.
					if (this.dappon == "Category")
					{
						this.con.Open();
						// Same existence rule as the fixed-item branch, keyed on the item code
						// that the category discount row is written under.
						string demandquerycategory = "select Code from APOS_Discount_Master where Code=@Code and Firm=@Firm";
						this.cmd = new SqlCommand(demandquerycategory, this.con);
						this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
						this.cmd.Parameters.AddWithValue("@Firm", this.firm);
						SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
						bool flag = sqlDataReader != null && sqlDataReader.HasRows;
						this.con.Close();
						if (flag)
						{
							this.cmd = new SqlCommand("DISCOUNTRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "DISCCATEGORYUPDATE");
							this.cmd.Parameters.AddWithValue("@POS_Code", this.dpos);
							this.cmd.Parameters.AddWithValue("@Discount_Code", this.cmbDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Description", this.ddesc);
							this.cmd.Parameters.AddWithValue("@Type", this.dtype);
							this.cmd.Parameters.AddWithValue("@Discount_Type", this.ddisctype);
							this.cmd.Parameters.AddWithValue("@DiscRange_From", this.drangefrm);
							this.cmd.Parameters.AddWithValue("@DiscRange_To", this.dtofrm);
							this.cmd.Parameters.AddWithValue("@From_Date", this.dfrmdate);
							this.cmd.Parameters.AddWithValue("@To_Date", this.dtodate);
							this.cmd.Parameters.AddWithValue("@From_Time", this.dfrmtime);
							this.cmd.Parameters.AddWithValue("@To_Time", this.dtotime);
							this.cmd.Parameters.AddWithValue("@Discount", this.ddiscper);
							this.cmd.Parameters.AddWithValue("@DiscAmt", this.ddiscamt);
							this.cmd.Parameters.AddWithValue("@Discount_Flag", this.ddiscflag);
							this.cmd.Parameters.AddWithValue("@Discount_Status", this.dstatus);
							this.cmd.Parameters.AddWithValue("@Days", this.ddays);
							this.cmd.Parameters.AddWithValue("@Applicable_On", this.dappon);
							this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
						else
						{
							this.cmd = new SqlCommand("DISCOUNTRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "DISCCATEGORYINSERT");
							this.cmd.Parameters.AddWithValue("@POS_Code", this.dpos);
							this.cmd.Parameters.AddWithValue("@Discount_Code", this.cmbDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Description", this.ddesc);
							this.cmd.Parameters.AddWithValue("@Type", this.dtype);
							this.cmd.Parameters.AddWithValue("@Discount_Type", this.ddisctype);
							this.cmd.Parameters.AddWithValue("@DiscRange_From", this.drangefrm);
							this.cmd.Parameters.AddWithValue("@DiscRange_To", this.dtofrm);
							this.cmd.Parameters.AddWithValue("@From_Date", this.dfrmdate);
							this.cmd.Parameters.AddWithValue("@To_Date", this.dtodate);
							this.cmd.Parameters.AddWithValue("@From_Time", this.dfrmtime);
							this.cmd.Parameters.AddWithValue("@To_Time", this.dtotime);
							this.cmd.Parameters.AddWithValue("@Discount", this.ddiscper);
							this.cmd.Parameters.AddWithValue("@DiscAmt", this.ddiscamt);
							this.cmd.Parameters.AddWithValue("@Discount_Flag", this.ddiscflag);
							this.cmd.Parameters.AddWithValue("@Discount_Status", this.dstatus);
							this.cmd.Parameters.AddWithValue("@Days", this.ddays);
							this.cmd.Parameters.AddWithValue("@Applicable_On", this.dappon);
							this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
					}
					// Group discounts likewise differ from the Item action only in the Action
					// names.
					if (this.dappon == "Group")
					{
						this.con.Open();
						// Same existence rule as the fixed-item branch, keyed on the item code
						// that the group discount row is written under.
						string demandquerygroup = "select Code from APOS_Discount_Master where Code=@Code and Firm=@Firm";
						this.cmd = new SqlCommand(demandquerygroup, this.con);
						this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
						this.cmd.Parameters.AddWithValue("@Firm", this.firm);
						SqlDataReader sqlDataReader = this.cmd.ExecuteReader();
						bool flag = sqlDataReader != null && sqlDataReader.HasRows;
						this.con.Close();
						if (flag)
						{
							this.cmd = new SqlCommand("DISCOUNTRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "DISCGROUPUPDATE");
							this.cmd.Parameters.AddWithValue("@POS_Code", this.dpos);
							this.cmd.Parameters.AddWithValue("@Discount_Code", this.cmbDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Description", this.ddesc);
							this.cmd.Parameters.AddWithValue("@Type", this.dtype);
							this.cmd.Parameters.AddWithValue("@Discount_Type", this.ddisctype);
							this.cmd.Parameters.AddWithValue("@DiscRange_From", this.drangefrm);
							this.cmd.Parameters.AddWithValue("@DiscRange_To", this.dtofrm);
							this.cmd.Parameters.AddWithValue("@From_Date", this.dfrmdate);
							this.cmd.Parameters.AddWithValue("@To_Date", this.dtodate);
							this.cmd.Parameters.AddWithValue("@From_Time", this.dfrmtime);
							this.cmd.Parameters.AddWithValue("@To_Time", this.dtotime);
							this.cmd.Parameters.AddWithValue("@Discount", this.ddiscper);
							this.cmd.Parameters.AddWithValue("@DiscAmt", this.ddiscamt);
							this.cmd.Parameters.AddWithValue("@Discount_Flag", this.ddiscflag);
							this.cmd.Parameters.AddWithValue("@Discount_Status", this.dstatus);
							this.cmd.Parameters.AddWithValue("@Days", this.ddays);
							this.cmd.Parameters.AddWithValue("@Applicable_On", this.dappon);
							this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
						else
						{
							this.cmd = new SqlCommand("DISCOUNTRECORD", this.con);
							this.cmd.CommandType = CommandType.StoredProcedure;
							this.cmd.Parameters.AddWithValue("@Action", "DISCGROUPINSERT");
							this.cmd.Parameters.AddWithValue("@POS_Code", this.dpos);
							this.cmd.Parameters.AddWithValue("@Discount_Code", this.cmbDisc.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Description", this.ddesc);
							this.cmd.Parameters.AddWithValue("@Type", this.dtype);
							this.cmd.Parameters.AddWithValue("@Discount_Type", this.ddisctype);
							this.cmd.Parameters.AddWithValue("@DiscRange_From", this.drangefrm);
							this.cmd.Parameters.AddWithValue("@DiscRange_To", this.dtofrm);
							this.cmd.Parameters.AddWithValue("@From_Date", this.dfrmdate);
							this.cmd.Parameters.AddWithValue("@To_Date", this.dtodate);
							this.cmd.Parameters.AddWithValue("@From_Time", this.dfrmtime);
							this.cmd.Parameters.AddWithValue("@To_Time", this.dtotime);
							this.cmd.Parameters.AddWithValue("@Discount", this.ddiscper);
							this.cmd.Parameters.AddWithValue("@DiscAmt", this.ddiscamt);
							this.cmd.Parameters.AddWithValue("@Discount_Flag", this.ddiscflag);
							this.cmd.Parameters.AddWithValue("@Discount_Status", this.dstatus);
							this.cmd.Parameters.AddWithValue("@Days", this.ddays);
							this.cmd.Parameters.AddWithValue("@Applicable_On", this.dappon);
							this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
							this.cmd.Parameters.AddWithValue("@Firm", this.firm);
							this.con.Open();
							this.cmd.ExecuteNonQuery();
							this.con.Close();
						}
					}
				}
				else
				{
					// With no discount code selected, any discount row stored under this item code
					// for the firm is removed, so clearing the combo box removes the item's
					// discount.
					string deletequery = "delete from APOS_Discount_Master where Code=@Code and Firm=@Firm";
					this.cmd = new SqlCommand(deletequery, this.con);
					this.cmd.Parameters.AddWithValue("@Code", this.txtICode.Text.Trim());
					this.cmd.Parameters.AddWithValue("@Firm", this.firm);
					this.con.Open();
					this.cmd.ExecuteNonQuery();
					this.con.Close();
				}
				// OK clears the form for a new item. Cancel keeps every entry so the same item can
				// be saved again for another POS.
				DialogResult dialogResult6 = MessageBox.Show("ITEM SAVED SUCCESSFULLY. DO YOU WANT TO SAVE FOR ANOTHER POS ...PRESS CANCEL", "SAVE RECORD", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
				if (dialogResult6 == DialogResult.OK)
				{
					// Blanks the fields a new item needs empty. txtICode is not cleared, because
					// the series checks at the end still read the saved code.
					this.txtDescription.Text = "";
					this.txtSCode.Text = "";
					this.cmbIGroup.Text = "";
					this.cmbUOM.SelectedIndex = -1;
					this.txtAName.Text = "";
					this.cmbICategory.Text = "";
					this.cmbBrand.Text = "";
					this.txtBARCode.Text = "";
					this.txtEANCode.Text = "";
					this.txtOpnBal.Text = "";
					this.txtMRP.Text = "";
					this.cmbPurcTax.SelectedIndex = -1;
					this.txtPCost.Text = "";
					this.txtLPCost.Text = "";
					this.txtRQty.Text = "";
					this.txtRate.Text = "";
					this.txtMANUFACT.Text = "";
					this.chkActive.Checked = true;
					this.txtHSN.Text = "";
					this.txtMinLevel.Text = "";
					this.txtRLevel.Text = "";
					this.txtMaxLevel.Text = "";
					this.txtSecondRate.Text = "";
					this.txtThirdRate.Text = "";
					this.txtCESS.Text = "";
					// Supplier fields are cleared only when clearsupp is Y, so a supplier can
					// carry over to the next item.
					if (this.clearsupp == "Y")
					{
						this.txtSUPPCODE.Text = "";
						this.txtSUPPNAME.Text = "";
					}
					this.cmbRackLocation.Text = "";
					this.chkORate.Checked = false;
					this.chkQSItem.Checked = false;
					this.chkPOSBalance.Checked = false;
					this.chkTRACKINVENTORY.Checked = true;
					// The picture is removed. Active and inventory tracking are re-checked, and
					// open rate, quick-sale and POS-balance are unchecked.
					this.PRODUCTPIC.Image = (Image)null;
					this.cmbSize.Text = "";
					this.cmbColor.Text = "";
					// Dependent control states and list bindings are refreshed after the fields
					// are reset.
					this.OPENRATECHECKED();
					this.EXPIRECHECKED();
					this.POSBIND();
					this.DEFPOS();
					this.txtICode.Focus();
					this.DGVITEMBIND();
					this.ALIASBIND();
					this.MANUFACTBIND();
					// Columns 1 and 2 of each per-POS row are set to an empty string and column 3
					// to false; column 0 is left as is.
					for (int index = 0; index < this.dgvPOSACTIVE.Rows.Count; ++index)
					{
						this.dgvPOSACTIVE[1, index].Value = (object)"";
						this.dgvPOSACTIVE[2, index].Value = (object)"";
						this.dgvPOSACTIVE[3, index].Value = (object)false;
					}
					// The saved code and itemcode are parsed as integers. A non-numeric value
					// throws FormatException here, after all writes, and the general catch reports
					// it.
					if (Convert.ToInt32(this.txtICode.Text.Trim()) <= 100)
						this.GETITEMSERIES();
					else if (Convert.ToInt32(this.txtICode.Text.Trim()) < Convert.ToInt32(this.itemcode))
						this.GETITEMSERIES();
					else
						this.GETITEMSERIES();
					// The caret moves to the end of the code box so typing continues after the
					// text.
					this.txtICode.SelectionStart = this.txtICode.Text.Length;
				}
				// Only Cancel falls through. After OK, the form has been reset and the method
				// returns here.
				if (dialogResult6 != DialogResult.Cancel)
					return;
				// Cancel leaves the entries in place and moves focus to the POS selector so the
				// item can be saved to another POS.
				this.cmbPOS.Focus();
			}
			catch (SqlException ex)
			{
				// Database errors are shown with their message under a fixed caption; nothing
				// written before the error is rolled back here.
				MessageBox.Show(ex.Message, "Error 4694", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			catch (Exception ex)
			{
				// Other failures land here, such as FormatException from parsing dates or codes,
				// or the Substring call on an empty description.
				MessageBox.Show(ex.Message, "Error 4698", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Close runs on every exit path, including the early returns, and closing an
				// already closed SqlConnection does not throw.
				this.con.Close();
			}
		}
	}
}
