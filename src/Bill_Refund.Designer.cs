namespace POS
{
    partial class Bill_Refund
    {
        public delegate void delPassData(string str, System.Windows.Forms.ComboBox scode, string fm);

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Bill_Refund));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbPOS = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbBillNo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBillNo = new System.Windows.Forms.TextBox();
            this.rbtnItemRefund = new System.Windows.Forms.RadioButton();
            this.rbtnBillRefund = new System.Windows.Forms.RadioButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.label9 = new System.Windows.Forms.Label();
            this.txtSTotal = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDiscount = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txttaxamt = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtVAT = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtOtherTax = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtNAmount = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbSMode = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbSalePerson = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.dgv1Column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1Column38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column32 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column33 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column34 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column35 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column36 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column37 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv2Column38 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "POS";
            // 
            // cmbPOS
            // 
            this.cmbPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPOS.FormattingEnabled = true;
            this.cmbPOS.Location = new System.Drawing.Point(50, 12);
            this.cmbPOS.Name = "cmbPOS";
            this.cmbPOS.Size = new System.Drawing.Size(120, 22);
            this.cmbPOS.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(190, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 14);
            this.label2.TabIndex = 2;
            this.label2.Text = "Bill No.";
            // 
            // cmbBillNo
            // 
            this.cmbBillNo.FormattingEnabled = true;
            this.cmbBillNo.Location = new System.Drawing.Point(250, 12);
            this.cmbBillNo.Name = "cmbBillNo";
            this.cmbBillNo.Size = new System.Drawing.Size(140, 22);
            this.cmbBillNo.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(410, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(109, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Refund Bill No.";
            // 
            // txtBillNo
            // 
            this.txtBillNo.ReadOnly = true;
            this.txtBillNo.Location = new System.Drawing.Point(520, 12);
            this.txtBillNo.Name = "txtBillNo";
            this.txtBillNo.Size = new System.Drawing.Size(120, 22);
            this.txtBillNo.TabIndex = 5;
            // 
            // rbtnItemRefund
            // 
            this.rbtnItemRefund.AutoSize = true;
            this.rbtnItemRefund.Location = new System.Drawing.Point(660, 13);
            this.rbtnItemRefund.Name = "rbtnItemRefund";
            this.rbtnItemRefund.Size = new System.Drawing.Size(100, 18);
            this.rbtnItemRefund.TabIndex = 6;
            this.rbtnItemRefund.Text = "Item Refund";
            this.rbtnItemRefund.UseVisualStyleBackColor = true;
            // 
            // rbtnBillRefund
            // 
            this.rbtnBillRefund.AutoSize = true;
            this.rbtnBillRefund.Location = new System.Drawing.Point(780, 13);
            this.rbtnBillRefund.Name = "rbtnBillRefund";
            this.rbtnBillRefund.Size = new System.Drawing.Size(100, 18);
            this.rbtnBillRefund.TabIndex = 7;
            this.rbtnBillRefund.Text = "Bill Refund";
            this.rbtnBillRefund.UseVisualStyleBackColor = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv1Column0,
            this.dgv1Column1,
            this.dgv1Column2,
            this.dgv1Column3,
            this.dgv1Column4,
            this.dgv1Column5,
            this.dgv1Column6,
            this.dgv1Column7,
            this.dgv1Column8,
            this.dgv1Column9,
            this.dgv1Column10,
            this.dgv1Column11,
            this.dgv1Column12,
            this.dgv1Column13,
            this.dgv1Column14,
            this.dgv1Column15,
            this.dgv1Column16,
            this.dgv1Column17,
            this.dgv1Column18,
            this.dgv1Column19,
            this.dgv1Column20,
            this.dgv1Column21,
            this.dgv1Column22,
            this.dgv1Column23,
            this.dgv1Column24,
            this.dgv1Column25,
            this.dgv1Column26,
            this.dgv1Column27,
            this.dgv1Column28,
            this.dgv1Column29,
            this.dgv1Column30,
            this.dgv1Column31,
            this.dgv1Column32,
            this.dgv1Column33,
            this.dgv1Column34,
            this.dgv1Column35,
            this.dgv1Column36,
            this.dgv1Column37,
            this.dgv1Column38});
            this.dataGridView1.Location = new System.Drawing.Point(12, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(960, 170);
            this.dataGridView1.TabIndex = 8;
            // 
            // dgv1Column0
            // 
            this.dgv1Column0.HeaderText = "S.No";
            this.dgv1Column0.Name = "dgv1Column0";
            this.dgv1Column0.ReadOnly = true;
            this.dgv1Column0.Width = 40;
            // 
            // dgv1Column1
            // 
            this.dgv1Column1.HeaderText = "Item Code";
            this.dgv1Column1.Name = "dgv1Column1";
            this.dgv1Column1.ReadOnly = true;
            this.dgv1Column1.Width = 90;
            // 
            // dgv1Column2
            // 
            this.dgv1Column2.HeaderText = "Item Description";
            this.dgv1Column2.Name = "dgv1Column2";
            this.dgv1Column2.ReadOnly = true;
            this.dgv1Column2.Width = 200;
            // 
            // dgv1Column3
            // 
            this.dgv1Column3.HeaderText = "Rate";
            this.dgv1Column3.Name = "dgv1Column3";
            this.dgv1Column3.ReadOnly = true;
            this.dgv1Column3.Width = 70;
            // 
            // dgv1Column4
            // 
            this.dgv1Column4.HeaderText = "Act Qty";
            this.dgv1Column4.Name = "dgv1Column4";
            this.dgv1Column4.ReadOnly = true;
            this.dgv1Column4.Width = 60;
            // 
            // dgv1Column5
            // 
            this.dgv1Column5.HeaderText = "Quantity";
            this.dgv1Column5.Name = "dgv1Column5";
            this.dgv1Column5.ReadOnly = true;
            this.dgv1Column5.Width = 60;
            // 
            // dgv1Column6
            // 
            this.dgv1Column6.HeaderText = "Sub Total";
            this.dgv1Column6.Name = "dgv1Column6";
            this.dgv1Column6.ReadOnly = true;
            this.dgv1Column6.Width = 80;
            // 
            // dgv1Column7
            // 
            this.dgv1Column7.HeaderText = "Net Amount";
            this.dgv1Column7.Name = "dgv1Column7";
            this.dgv1Column7.ReadOnly = true;
            this.dgv1Column7.Width = 80;
            // 
            // dgv1Column8
            // 
            this.dgv1Column8.HeaderText = "";
            this.dgv1Column8.Name = "dgv1Column8";
            this.dgv1Column8.ReadOnly = true;
            this.dgv1Column8.Visible = false;
            this.dgv1Column8.Width = 70;
            // 
            // dgv1Column9
            // 
            this.dgv1Column9.HeaderText = "";
            this.dgv1Column9.Name = "dgv1Column9";
            this.dgv1Column9.ReadOnly = true;
            this.dgv1Column9.Visible = false;
            this.dgv1Column9.Width = 70;
            // 
            // dgv1Column10
            // 
            this.dgv1Column10.HeaderText = "";
            this.dgv1Column10.Name = "dgv1Column10";
            this.dgv1Column10.ReadOnly = true;
            this.dgv1Column10.Visible = false;
            this.dgv1Column10.Width = 70;
            // 
            // dgv1Column11
            // 
            this.dgv1Column11.HeaderText = "";
            this.dgv1Column11.Name = "dgv1Column11";
            this.dgv1Column11.ReadOnly = true;
            this.dgv1Column11.Visible = false;
            this.dgv1Column11.Width = 70;
            // 
            // dgv1Column12
            // 
            this.dgv1Column12.HeaderText = "";
            this.dgv1Column12.Name = "dgv1Column12";
            this.dgv1Column12.ReadOnly = true;
            this.dgv1Column12.Visible = false;
            this.dgv1Column12.Width = 70;
            // 
            // dgv1Column13
            // 
            this.dgv1Column13.HeaderText = "";
            this.dgv1Column13.Name = "dgv1Column13";
            this.dgv1Column13.ReadOnly = true;
            this.dgv1Column13.Visible = false;
            this.dgv1Column13.Width = 70;
            // 
            // dgv1Column14
            // 
            this.dgv1Column14.HeaderText = "Disc %";
            this.dgv1Column14.Name = "dgv1Column14";
            this.dgv1Column14.ReadOnly = true;
            this.dgv1Column14.Width = 70;
            // 
            // dgv1Column15
            // 
            this.dgv1Column15.HeaderText = "Tax %";
            this.dgv1Column15.Name = "dgv1Column15";
            this.dgv1Column15.ReadOnly = true;
            this.dgv1Column15.Width = 70;
            // 
            // dgv1Column16
            // 
            this.dgv1Column16.HeaderText = "Discount";
            this.dgv1Column16.Name = "dgv1Column16";
            this.dgv1Column16.ReadOnly = true;
            this.dgv1Column16.Width = 70;
            // 
            // dgv1Column17
            // 
            this.dgv1Column17.HeaderText = "Tax";
            this.dgv1Column17.Name = "dgv1Column17";
            this.dgv1Column17.ReadOnly = true;
            this.dgv1Column17.Width = 70;
            // 
            // dgv1Column18
            // 
            this.dgv1Column18.HeaderText = "Taxable Amt";
            this.dgv1Column18.Name = "dgv1Column18";
            this.dgv1Column18.ReadOnly = true;
            this.dgv1Column18.Width = 70;
            // 
            // dgv1Column19
            // 
            this.dgv1Column19.HeaderText = "";
            this.dgv1Column19.Name = "dgv1Column19";
            this.dgv1Column19.ReadOnly = true;
            this.dgv1Column19.Visible = false;
            this.dgv1Column19.Width = 70;
            // 
            // dgv1Column20
            // 
            this.dgv1Column20.HeaderText = "Tax Code";
            this.dgv1Column20.Name = "dgv1Column20";
            this.dgv1Column20.ReadOnly = true;
            this.dgv1Column20.Width = 70;
            // 
            // dgv1Column21
            // 
            this.dgv1Column21.HeaderText = "";
            this.dgv1Column21.Name = "dgv1Column21";
            this.dgv1Column21.ReadOnly = true;
            this.dgv1Column21.Visible = false;
            this.dgv1Column21.Width = 70;
            // 
            // dgv1Column22
            // 
            this.dgv1Column22.HeaderText = "";
            this.dgv1Column22.Name = "dgv1Column22";
            this.dgv1Column22.ReadOnly = true;
            this.dgv1Column22.Visible = false;
            this.dgv1Column22.Width = 70;
            // 
            // dgv1Column23
            // 
            this.dgv1Column23.HeaderText = "";
            this.dgv1Column23.Name = "dgv1Column23";
            this.dgv1Column23.ReadOnly = true;
            this.dgv1Column23.Visible = false;
            this.dgv1Column23.Width = 70;
            // 
            // dgv1Column24
            // 
            this.dgv1Column24.HeaderText = "";
            this.dgv1Column24.Name = "dgv1Column24";
            this.dgv1Column24.ReadOnly = true;
            this.dgv1Column24.Visible = false;
            this.dgv1Column24.Width = 70;
            // 
            // dgv1Column25
            // 
            this.dgv1Column25.HeaderText = "";
            this.dgv1Column25.Name = "dgv1Column25";
            this.dgv1Column25.ReadOnly = true;
            this.dgv1Column25.Visible = false;
            this.dgv1Column25.Width = 70;
            // 
            // dgv1Column26
            // 
            this.dgv1Column26.HeaderText = "";
            this.dgv1Column26.Name = "dgv1Column26";
            this.dgv1Column26.ReadOnly = true;
            this.dgv1Column26.Visible = false;
            this.dgv1Column26.Width = 70;
            // 
            // dgv1Column27
            // 
            this.dgv1Column27.HeaderText = "";
            this.dgv1Column27.Name = "dgv1Column27";
            this.dgv1Column27.ReadOnly = true;
            this.dgv1Column27.Visible = false;
            this.dgv1Column27.Width = 70;
            // 
            // dgv1Column28
            // 
            this.dgv1Column28.HeaderText = "Type";
            this.dgv1Column28.Name = "dgv1Column28";
            this.dgv1Column28.ReadOnly = true;
            this.dgv1Column28.Visible = false;
            this.dgv1Column28.Width = 70;
            // 
            // dgv1Column29
            // 
            this.dgv1Column29.HeaderText = "Free With";
            this.dgv1Column29.Name = "dgv1Column29";
            this.dgv1Column29.ReadOnly = true;
            this.dgv1Column29.Visible = false;
            this.dgv1Column29.Width = 70;
            // 
            // dgv1Column30
            // 
            this.dgv1Column30.HeaderText = "NonTax Amt";
            this.dgv1Column30.Name = "dgv1Column30";
            this.dgv1Column30.ReadOnly = true;
            this.dgv1Column30.Width = 70;
            // 
            // dgv1Column31
            // 
            this.dgv1Column31.HeaderText = "Round Off";
            this.dgv1Column31.Name = "dgv1Column31";
            this.dgv1Column31.ReadOnly = true;
            this.dgv1Column31.Visible = false;
            this.dgv1Column31.Width = 70;
            // 
            // dgv1Column32
            // 
            this.dgv1Column32.HeaderText = "Item Rate";
            this.dgv1Column32.Name = "dgv1Column32";
            this.dgv1Column32.ReadOnly = true;
            this.dgv1Column32.Visible = false;
            this.dgv1Column32.Width = 70;
            // 
            // dgv1Column33
            // 
            this.dgv1Column33.HeaderText = "ST";
            this.dgv1Column33.Name = "dgv1Column33";
            this.dgv1Column33.ReadOnly = true;
            this.dgv1Column33.Visible = false;
            this.dgv1Column33.Width = 70;
            // 
            // dgv1Column34
            // 
            this.dgv1Column34.HeaderText = "ST Value";
            this.dgv1Column34.Name = "dgv1Column34";
            this.dgv1Column34.ReadOnly = true;
            this.dgv1Column34.Visible = false;
            this.dgv1Column34.Width = 70;
            // 
            // dgv1Column35
            // 
            this.dgv1Column35.HeaderText = "VT";
            this.dgv1Column35.Name = "dgv1Column35";
            this.dgv1Column35.ReadOnly = true;
            this.dgv1Column35.Visible = false;
            this.dgv1Column35.Width = 70;
            // 
            // dgv1Column36
            // 
            this.dgv1Column36.HeaderText = "VT Value";
            this.dgv1Column36.Name = "dgv1Column36";
            this.dgv1Column36.ReadOnly = true;
            this.dgv1Column36.Visible = false;
            this.dgv1Column36.Width = 70;
            // 
            // dgv1Column37
            // 
            this.dgv1Column37.HeaderText = "MRP";
            this.dgv1Column37.Name = "dgv1Column37";
            this.dgv1Column37.ReadOnly = true;
            this.dgv1Column37.Visible = false;
            this.dgv1Column37.Width = 70;
            // 
            // dgv1Column38
            // 
            this.dgv1Column38.HeaderText = "Group";
            this.dgv1Column38.Name = "dgv1Column38";
            this.dgv1Column38.ReadOnly = true;
            this.dgv1Column38.Visible = false;
            this.dgv1Column38.Width = 70;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 231);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 14);
            this.label4.TabIndex = 9;
            this.label4.Text = "S.No";
            // 
            // txtSNo
            // 
            this.txtSNo.ReadOnly = true;
            this.txtSNo.Location = new System.Drawing.Point(50, 228);
            this.txtSNo.Name = "txtSNo";
            this.txtSNo.Size = new System.Drawing.Size(40, 22);
            this.txtSNo.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(100, 231);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 14);
            this.label5.TabIndex = 11;
            this.label5.Text = "Code";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(140, 228);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(110, 22);
            this.txtCode.TabIndex = 12;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::POS.Properties.Resources.help;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(252, 228);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(285, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 14);
            this.label6.TabIndex = 13;
            this.label6.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(365, 228);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(220, 22);
            this.txtDescription.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(595, 231);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 14);
            this.label7.TabIndex = 15;
            this.label7.Text = "Rate";
            // 
            // txtRate
            // 
            this.txtRate.Location = new System.Drawing.Point(635, 228);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(80, 22);
            this.txtRate.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(725, 231);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 14);
            this.label8.TabIndex = 17;
            this.label8.Text = "Quantity";
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.DecimalPlaces = 3;
            this.numericUpDown3.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown3.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown3.Location = new System.Drawing.Point(790, 228);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(80, 22);
            this.numericUpDown3.TabIndex = 18;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(885, 227);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(87, 25);
            this.btnAdd.TabIndex = 19;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv2Column0,
            this.dgv2Column1,
            this.dgv2Column2,
            this.dgv2Column3,
            this.dgv2Column4,
            this.dgv2Column5,
            this.dgv2Column6,
            this.dgv2Column7,
            this.dgv2Column8,
            this.dgv2Column9,
            this.dgv2Column10,
            this.dgv2Column11,
            this.dgv2Column12,
            this.dgv2Column13,
            this.dgv2Column14,
            this.dgv2Column15,
            this.dgv2Column16,
            this.dgv2Column17,
            this.dgv2Column18,
            this.dgv2Column19,
            this.dgv2Column20,
            this.dgv2Column21,
            this.dgv2Column22,
            this.dgv2Column23,
            this.dgv2Column24,
            this.dgv2Column25,
            this.dgv2Column26,
            this.dgv2Column27,
            this.dgv2Column28,
            this.dgv2Column29,
            this.dgv2Column30,
            this.dgv2Column31,
            this.dgv2Column32,
            this.dgv2Column33,
            this.dgv2Column34,
            this.dgv2Column35,
            this.dgv2Column36,
            this.dgv2Column37,
            this.dgv2Column38});
            this.dataGridView2.Location = new System.Drawing.Point(12, 260);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.Size = new System.Drawing.Size(960, 170);
            this.dataGridView2.TabIndex = 20;
            // 
            // dgv2Column0
            // 
            this.dgv2Column0.HeaderText = "S.No";
            this.dgv2Column0.Name = "dgv2Column0";
            this.dgv2Column0.ReadOnly = true;
            this.dgv2Column0.Width = 40;
            // 
            // dgv2Column1
            // 
            this.dgv2Column1.HeaderText = "Item Code";
            this.dgv2Column1.Name = "dgv2Column1";
            this.dgv2Column1.ReadOnly = true;
            this.dgv2Column1.Width = 90;
            // 
            // dgv2Column2
            // 
            this.dgv2Column2.HeaderText = "Item Description";
            this.dgv2Column2.Name = "dgv2Column2";
            this.dgv2Column2.ReadOnly = true;
            this.dgv2Column2.Width = 200;
            // 
            // dgv2Column3
            // 
            this.dgv2Column3.HeaderText = "Rate";
            this.dgv2Column3.Name = "dgv2Column3";
            this.dgv2Column3.ReadOnly = true;
            this.dgv2Column3.Width = 70;
            // 
            // dgv2Column4
            // 
            this.dgv2Column4.HeaderText = "Act Qty";
            this.dgv2Column4.Name = "dgv2Column4";
            this.dgv2Column4.ReadOnly = true;
            this.dgv2Column4.Width = 60;
            // 
            // dgv2Column5
            // 
            this.dgv2Column5.HeaderText = "Quantity";
            this.dgv2Column5.Name = "dgv2Column5";
            this.dgv2Column5.ReadOnly = true;
            this.dgv2Column5.Width = 60;
            // 
            // dgv2Column6
            // 
            this.dgv2Column6.HeaderText = "Sub Total";
            this.dgv2Column6.Name = "dgv2Column6";
            this.dgv2Column6.ReadOnly = true;
            this.dgv2Column6.Width = 80;
            // 
            // dgv2Column7
            // 
            this.dgv2Column7.HeaderText = "Net Amount";
            this.dgv2Column7.Name = "dgv2Column7";
            this.dgv2Column7.ReadOnly = true;
            this.dgv2Column7.Width = 80;
            // 
            // dgv2Column8
            // 
            this.dgv2Column8.HeaderText = "";
            this.dgv2Column8.Name = "dgv2Column8";
            this.dgv2Column8.ReadOnly = true;
            this.dgv2Column8.Visible = false;
            this.dgv2Column8.Width = 70;
            // 
            // dgv2Column9
            // 
            this.dgv2Column9.HeaderText = "";
            this.dgv2Column9.Name = "dgv2Column9";
            this.dgv2Column9.ReadOnly = true;
            this.dgv2Column9.Visible = false;
            this.dgv2Column9.Width = 70;
            // 
            // dgv2Column10
            // 
            this.dgv2Column10.HeaderText = "";
            this.dgv2Column10.Name = "dgv2Column10";
            this.dgv2Column10.ReadOnly = true;
            this.dgv2Column10.Visible = false;
            this.dgv2Column10.Width = 70;
            // 
            // dgv2Column11
            // 
            this.dgv2Column11.HeaderText = "";
            this.dgv2Column11.Name = "dgv2Column11";
            this.dgv2Column11.ReadOnly = true;
            this.dgv2Column11.Visible = false;
            this.dgv2Column11.Width = 70;
            // 
            // dgv2Column12
            // 
            this.dgv2Column12.HeaderText = "";
            this.dgv2Column12.Name = "dgv2Column12";
            this.dgv2Column12.ReadOnly = true;
            this.dgv2Column12.Visible = false;
            this.dgv2Column12.Width = 70;
            // 
            // dgv2Column13
            // 
            this.dgv2Column13.HeaderText = "";
            this.dgv2Column13.Name = "dgv2Column13";
            this.dgv2Column13.ReadOnly = true;
            this.dgv2Column13.Visible = false;
            this.dgv2Column13.Width = 70;
            // 
            // dgv2Column14
            // 
            this.dgv2Column14.HeaderText = "Disc %";
            this.dgv2Column14.Name = "dgv2Column14";
            this.dgv2Column14.ReadOnly = true;
            this.dgv2Column14.Width = 70;
            // 
            // dgv2Column15
            // 
            this.dgv2Column15.HeaderText = "Tax %";
            this.dgv2Column15.Name = "dgv2Column15";
            this.dgv2Column15.ReadOnly = true;
            this.dgv2Column15.Width = 70;
            // 
            // dgv2Column16
            // 
            this.dgv2Column16.HeaderText = "Discount";
            this.dgv2Column16.Name = "dgv2Column16";
            this.dgv2Column16.ReadOnly = true;
            this.dgv2Column16.Width = 70;
            // 
            // dgv2Column17
            // 
            this.dgv2Column17.HeaderText = "Tax";
            this.dgv2Column17.Name = "dgv2Column17";
            this.dgv2Column17.ReadOnly = true;
            this.dgv2Column17.Width = 70;
            // 
            // dgv2Column18
            // 
            this.dgv2Column18.HeaderText = "Taxable Amt";
            this.dgv2Column18.Name = "dgv2Column18";
            this.dgv2Column18.ReadOnly = true;
            this.dgv2Column18.Width = 70;
            // 
            // dgv2Column19
            // 
            this.dgv2Column19.HeaderText = "";
            this.dgv2Column19.Name = "dgv2Column19";
            this.dgv2Column19.ReadOnly = true;
            this.dgv2Column19.Visible = false;
            this.dgv2Column19.Width = 70;
            // 
            // dgv2Column20
            // 
            this.dgv2Column20.HeaderText = "Tax Code";
            this.dgv2Column20.Name = "dgv2Column20";
            this.dgv2Column20.ReadOnly = true;
            this.dgv2Column20.Width = 70;
            // 
            // dgv2Column21
            // 
            this.dgv2Column21.HeaderText = "";
            this.dgv2Column21.Name = "dgv2Column21";
            this.dgv2Column21.ReadOnly = true;
            this.dgv2Column21.Visible = false;
            this.dgv2Column21.Width = 70;
            // 
            // dgv2Column22
            // 
            this.dgv2Column22.HeaderText = "";
            this.dgv2Column22.Name = "dgv2Column22";
            this.dgv2Column22.ReadOnly = true;
            this.dgv2Column22.Visible = false;
            this.dgv2Column22.Width = 70;
            // 
            // dgv2Column23
            // 
            this.dgv2Column23.HeaderText = "";
            this.dgv2Column23.Name = "dgv2Column23";
            this.dgv2Column23.ReadOnly = true;
            this.dgv2Column23.Visible = false;
            this.dgv2Column23.Width = 70;
            // 
            // dgv2Column24
            // 
            this.dgv2Column24.HeaderText = "";
            this.dgv2Column24.Name = "dgv2Column24";
            this.dgv2Column24.ReadOnly = true;
            this.dgv2Column24.Visible = false;
            this.dgv2Column24.Width = 70;
            // 
            // dgv2Column25
            // 
            this.dgv2Column25.HeaderText = "";
            this.dgv2Column25.Name = "dgv2Column25";
            this.dgv2Column25.ReadOnly = true;
            this.dgv2Column25.Visible = false;
            this.dgv2Column25.Width = 70;
            // 
            // dgv2Column26
            // 
            this.dgv2Column26.HeaderText = "";
            this.dgv2Column26.Name = "dgv2Column26";
            this.dgv2Column26.ReadOnly = true;
            this.dgv2Column26.Visible = false;
            this.dgv2Column26.Width = 70;
            // 
            // dgv2Column27
            // 
            this.dgv2Column27.HeaderText = "";
            this.dgv2Column27.Name = "dgv2Column27";
            this.dgv2Column27.ReadOnly = true;
            this.dgv2Column27.Visible = false;
            this.dgv2Column27.Width = 70;
            // 
            // dgv2Column28
            // 
            this.dgv2Column28.HeaderText = "Type";
            this.dgv2Column28.Name = "dgv2Column28";
            this.dgv2Column28.ReadOnly = true;
            this.dgv2Column28.Visible = false;
            this.dgv2Column28.Width = 70;
            // 
            // dgv2Column29
            // 
            this.dgv2Column29.HeaderText = "Free With";
            this.dgv2Column29.Name = "dgv2Column29";
            this.dgv2Column29.ReadOnly = true;
            this.dgv2Column29.Visible = false;
            this.dgv2Column29.Width = 70;
            // 
            // dgv2Column30
            // 
            this.dgv2Column30.HeaderText = "NonTax Amt";
            this.dgv2Column30.Name = "dgv2Column30";
            this.dgv2Column30.ReadOnly = true;
            this.dgv2Column30.Width = 70;
            // 
            // dgv2Column31
            // 
            this.dgv2Column31.HeaderText = "Round Off";
            this.dgv2Column31.Name = "dgv2Column31";
            this.dgv2Column31.ReadOnly = true;
            this.dgv2Column31.Visible = false;
            this.dgv2Column31.Width = 70;
            // 
            // dgv2Column32
            // 
            this.dgv2Column32.HeaderText = "Item Rate";
            this.dgv2Column32.Name = "dgv2Column32";
            this.dgv2Column32.ReadOnly = true;
            this.dgv2Column32.Visible = false;
            this.dgv2Column32.Width = 70;
            // 
            // dgv2Column33
            // 
            this.dgv2Column33.HeaderText = "ST";
            this.dgv2Column33.Name = "dgv2Column33";
            this.dgv2Column33.ReadOnly = true;
            this.dgv2Column33.Visible = false;
            this.dgv2Column33.Width = 70;
            // 
            // dgv2Column34
            // 
            this.dgv2Column34.HeaderText = "ST Value";
            this.dgv2Column34.Name = "dgv2Column34";
            this.dgv2Column34.ReadOnly = true;
            this.dgv2Column34.Visible = false;
            this.dgv2Column34.Width = 70;
            // 
            // dgv2Column35
            // 
            this.dgv2Column35.HeaderText = "VT";
            this.dgv2Column35.Name = "dgv2Column35";
            this.dgv2Column35.ReadOnly = true;
            this.dgv2Column35.Visible = false;
            this.dgv2Column35.Width = 70;
            // 
            // dgv2Column36
            // 
            this.dgv2Column36.HeaderText = "VT Value";
            this.dgv2Column36.Name = "dgv2Column36";
            this.dgv2Column36.ReadOnly = true;
            this.dgv2Column36.Visible = false;
            this.dgv2Column36.Width = 70;
            // 
            // dgv2Column37
            // 
            this.dgv2Column37.HeaderText = "MRP";
            this.dgv2Column37.Name = "dgv2Column37";
            this.dgv2Column37.ReadOnly = true;
            this.dgv2Column37.Visible = false;
            this.dgv2Column37.Width = 70;
            // 
            // dgv2Column38
            // 
            this.dgv2Column38.HeaderText = "Group";
            this.dgv2Column38.Name = "dgv2Column38";
            this.dgv2Column38.ReadOnly = true;
            this.dgv2Column38.Visible = false;
            this.dgv2Column38.Width = 70;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 445);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 14);
            this.label9.TabIndex = 21;
            this.label9.Text = "Sub Total";
            // 
            // txtSTotal
            // 
            this.txtSTotal.ReadOnly = true;
            this.txtSTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSTotal.Location = new System.Drawing.Point(82, 442);
            this.txtSTotal.Name = "txtSTotal";
            this.txtSTotal.Size = new System.Drawing.Size(80, 22);
            this.txtSTotal.TabIndex = 22;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(175, 445);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 14);
            this.label10.TabIndex = 23;
            this.label10.Text = "Discount";
            // 
            // txtDiscount
            // 
            this.txtDiscount.ReadOnly = true;
            this.txtDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscount.Location = new System.Drawing.Point(245, 442);
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(80, 22);
            this.txtDiscount.TabIndex = 24;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(338, 445);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 14);
            this.label11.TabIndex = 25;
            this.label11.Text = "Taxable";
            // 
            // txttaxamt
            // 
            this.txttaxamt.ReadOnly = true;
            this.txttaxamt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txttaxamt.Location = new System.Drawing.Point(408, 442);
            this.txttaxamt.Name = "txttaxamt";
            this.txttaxamt.Size = new System.Drawing.Size(80, 22);
            this.txttaxamt.TabIndex = 26;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(501, 445);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(25, 14);
            this.label12.TabIndex = 27;
            this.label12.Text = "Tax";
            // 
            // txtVAT
            // 
            this.txtVAT.ReadOnly = true;
            this.txtVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVAT.Location = new System.Drawing.Point(571, 442);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Size = new System.Drawing.Size(80, 22);
            this.txtVAT.TabIndex = 28;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(664, 445);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 14);
            this.label13.TabIndex = 29;
            this.label13.Text = "Other Tax";
            // 
            // txtOtherTax
            // 
            this.txtOtherTax.ReadOnly = true;
            this.txtOtherTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOtherTax.Location = new System.Drawing.Point(734, 442);
            this.txtOtherTax.Name = "txtOtherTax";
            this.txtOtherTax.Size = new System.Drawing.Size(80, 22);
            this.txtOtherTax.TabIndex = 30;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(827, 445);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(74, 14);
            this.label14.TabIndex = 31;
            this.label14.Text = "Net Amount";
            // 
            // txtNAmount
            // 
            this.txtNAmount.ReadOnly = true;
            this.txtNAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNAmount.Location = new System.Drawing.Point(897, 442);
            this.txtNAmount.Name = "txtNAmount";
            this.txtNAmount.Size = new System.Drawing.Size(80, 22);
            this.txtNAmount.TabIndex = 32;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 481);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 14);
            this.label15.TabIndex = 33;
            this.label15.Text = "Settle Mode";
            // 
            // cmbSMode
            // 
            this.cmbSMode.FormattingEnabled = true;
            this.cmbSMode.Location = new System.Drawing.Point(100, 478);
            this.cmbSMode.Name = "cmbSMode";
            this.cmbSMode.Size = new System.Drawing.Size(150, 22);
            this.cmbSMode.TabIndex = 34;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(270, 481);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(81, 14);
            this.label16.TabIndex = 35;
            this.label16.Text = "Sale Person";
            // 
            // cmbSalePerson
            // 
            this.cmbSalePerson.FormattingEnabled = true;
            this.cmbSalePerson.Location = new System.Drawing.Point(355, 478);
            this.cmbSalePerson.Name = "cmbSalePerson";
            this.cmbSalePerson.Size = new System.Drawing.Size(180, 22);
            this.cmbSalePerson.TabIndex = 36;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(790, 475);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 30);
            this.btnSave.TabIndex = 37;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(885, 475);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 30);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // Bill_Refund
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.ClientSize = new System.Drawing.Size(984, 520);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbSalePerson);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cmbSMode);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtNAmount);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtOtherTax);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtVAT);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txttaxamt);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtDiscount);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtSTotal);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.numericUpDown3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtRate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.txtCode);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSNo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.rbtnBillRefund);
            this.Controls.Add(this.rbtnItemRefund);
            this.Controls.Add(this.txtBillNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbBillNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbPOS);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Bill_Refund";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bill Refund";
            this.Load += new System.EventHandler(this.Bill_Refund_Load);
            this.cmbPOS.SelectedIndexChanged += new System.EventHandler(this.cmbPOS_SelectedIndexChanged);
            this.cmbBillNo.TextChanged += new System.EventHandler(this.cmbBillNo_TextChanged);
            this.cmbBillNo.TextChanged += new System.EventHandler(this.BILLREFUND);
            this.rbtnBillRefund.CheckedChanged += new System.EventHandler(this.BILLREFUND);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSaveBill_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbPOS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbBillNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBillNo;
        private System.Windows.Forms.RadioButton rbtnItemRefund;
        private System.Windows.Forms.RadioButton rbtnBillRefund;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSNo;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtSTotal;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDiscount;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txttaxamt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtVAT;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtOtherTax;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtNAmount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbSMode;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cmbSalePerson;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1Column38;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column0;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column25;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column26;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column27;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column28;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column29;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column30;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column31;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column32;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column33;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column34;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column35;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column36;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column37;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv2Column38;
    }
}
