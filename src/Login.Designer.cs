namespace POS
{
    partial class Login
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.masterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createPOSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createSeriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createGroupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createUOMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCustomerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.salesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleOfGoodsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billModifyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billOperationToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.billRefundToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.billSplitToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.reprintBillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsPurchaseEntryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsPurchaseOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsWastageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsReturnToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsPhysicalStockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferInternalToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferReceiptToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.transferIssueToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.utilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printBarCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createCompanyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateChangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripItem = new System.Windows.Forms.ToolStripButton();
            this.toolStripSaleGoods = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripBillModify = new System.Windows.Forms.ToolStripButton();
            this.toolStripBillOperate = new System.Windows.Forms.ToolStripButton();
            this.toolStripRefundBill = new System.Windows.Forms.ToolStripButton();
            this.toolStripSplitBill = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsPE = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsPO = new System.Windows.Forms.ToolStripButton();
            this.toolStripGoodsWastage = new System.Windows.Forms.ToolStripButton();
            this.pnlLogin = new System.Windows.Forms.Panel();
            this.lblUserId = new System.Windows.Forms.Label();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnlLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.masterToolStripMenuItem,
            this.salesToolStripMenuItem,
            this.goodsToolStripMenuItem,
            this.transferToolStripMenuItem,
            this.utilityToolStripMenuItem,
            this.reportsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // masterToolStripMenuItem
            // 
            this.masterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPOSToolStripMenuItem,
            this.createSeriesToolStripMenuItem,
            this.createGroupToolStripMenuItem,
            this.createCategoryToolStripMenuItem,
            this.createItemToolStripMenuItem,
            this.createUOMToolStripMenuItem,
            this.createCustomerToolStripMenuItem1});
            this.masterToolStripMenuItem.Name = "masterToolStripMenuItem";
            this.masterToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.masterToolStripMenuItem.Text = "&Master";
            // 
            // createPOSToolStripMenuItem
            // 
            this.createPOSToolStripMenuItem.Name = "createPOSToolStripMenuItem";
            this.createPOSToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createPOSToolStripMenuItem.Text = "Create POS";
            // 
            // createSeriesToolStripMenuItem
            // 
            this.createSeriesToolStripMenuItem.Name = "createSeriesToolStripMenuItem";
            this.createSeriesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createSeriesToolStripMenuItem.Text = "Create Series";
            // 
            // createGroupToolStripMenuItem
            // 
            this.createGroupToolStripMenuItem.Name = "createGroupToolStripMenuItem";
            this.createGroupToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createGroupToolStripMenuItem.Text = "Create Group";
            // 
            // createCategoryToolStripMenuItem
            // 
            this.createCategoryToolStripMenuItem.Name = "createCategoryToolStripMenuItem";
            this.createCategoryToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createCategoryToolStripMenuItem.Text = "Create Category";
            // 
            // createItemToolStripMenuItem
            // 
            this.createItemToolStripMenuItem.Name = "createItemToolStripMenuItem";
            this.createItemToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createItemToolStripMenuItem.Text = "Create Item";
            this.createItemToolStripMenuItem.Tag = "IM-Item Master";
            this.createItemToolStripMenuItem.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // createUOMToolStripMenuItem
            // 
            this.createUOMToolStripMenuItem.Name = "createUOMToolStripMenuItem";
            this.createUOMToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createUOMToolStripMenuItem.Text = "Create UOM";
            // 
            // createCustomerToolStripMenuItem1
            // 
            this.createCustomerToolStripMenuItem1.Name = "createCustomerToolStripMenuItem1";
            this.createCustomerToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.createCustomerToolStripMenuItem1.Text = "Create Customer";
            this.createCustomerToolStripMenuItem1.Tag = "CP-Customer Profile";
            this.createCustomerToolStripMenuItem1.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // salesToolStripMenuItem
            // 
            this.salesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saleOfGoodsToolStripMenuItem,
            this.goodsOrderToolStripMenuItem,
            this.saleReturnToolStripMenuItem,
            this.billModifyToolStripMenuItem,
            this.billOperationToolStripMenuItem4,
            this.billRefundToolStripMenuItem2,
            this.billSplitToolStripMenuItem3,
            this.reprintBillToolStripMenuItem});
            this.salesToolStripMenuItem.Name = "salesToolStripMenuItem";
            this.salesToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.salesToolStripMenuItem.Text = "&Sales";
            // 
            // saleOfGoodsToolStripMenuItem
            // 
            this.saleOfGoodsToolStripMenuItem.Name = "saleOfGoodsToolStripMenuItem";
            this.saleOfGoodsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saleOfGoodsToolStripMenuItem.Text = "Sale of Goods";
            this.saleOfGoodsToolStripMenuItem.Tag = "PB-POS Billing";
            this.saleOfGoodsToolStripMenuItem.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // goodsOrderToolStripMenuItem
            // 
            this.goodsOrderToolStripMenuItem.Name = "goodsOrderToolStripMenuItem";
            this.goodsOrderToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.goodsOrderToolStripMenuItem.Text = "Goods Order";
            this.goodsOrderToolStripMenuItem.Tag = "OB-Order Booking";
            this.goodsOrderToolStripMenuItem.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // saleReturnToolStripMenuItem
            // 
            this.saleReturnToolStripMenuItem.Name = "saleReturnToolStripMenuItem";
            this.saleReturnToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.saleReturnToolStripMenuItem.Text = "Sale Return";
            this.saleReturnToolStripMenuItem.Tag = "SR-Sale Return";
            this.saleReturnToolStripMenuItem.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // billModifyToolStripMenuItem
            // 
            this.billModifyToolStripMenuItem.Name = "billModifyToolStripMenuItem";
            this.billModifyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.billModifyToolStripMenuItem.Text = "Bill Modify";
            this.billModifyToolStripMenuItem.Tag = "BE-Bill Edit";
            this.billModifyToolStripMenuItem.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // billOperationToolStripMenuItem4
            // 
            this.billOperationToolStripMenuItem4.Name = "billOperationToolStripMenuItem4";
            this.billOperationToolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
            this.billOperationToolStripMenuItem4.Text = "Bill Operation";
            this.billOperationToolStripMenuItem4.Tag = "BO-Bill Operation";
            this.billOperationToolStripMenuItem4.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // billRefundToolStripMenuItem2
            // 
            this.billRefundToolStripMenuItem2.Name = "billRefundToolStripMenuItem2";
            this.billRefundToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.billRefundToolStripMenuItem2.Text = "Bill Refund";
            this.billRefundToolStripMenuItem2.Tag = "BR-Bill Refund";
            this.billRefundToolStripMenuItem2.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // billSplitToolStripMenuItem3
            // 
            this.billSplitToolStripMenuItem3.Name = "billSplitToolStripMenuItem3";
            this.billSplitToolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.billSplitToolStripMenuItem3.Text = "Bill Split";
            this.billSplitToolStripMenuItem3.Tag = "BSP-Bill Split";
            this.billSplitToolStripMenuItem3.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // reprintBillToolStripMenuItem
            // 
            this.reprintBillToolStripMenuItem.Name = "reprintBillToolStripMenuItem";
            this.reprintBillToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.reprintBillToolStripMenuItem.Text = "Reprint Bill";
            // 
            // goodsToolStripMenuItem
            // 
            this.goodsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goodsPurchaseEntryToolStripMenuItem,
            this.goodsPurchaseOrderToolStripMenuItem,
            this.goodsWastageToolStripMenuItem,
            this.goodsReturnToolStripMenuItem1,
            this.goodsPhysicalStockToolStripMenuItem1});
            this.goodsToolStripMenuItem.Name = "goodsToolStripMenuItem";
            this.goodsToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.goodsToolStripMenuItem.Text = "&Goods";
            // 
            // goodsPurchaseEntryToolStripMenuItem
            // 
            this.goodsPurchaseEntryToolStripMenuItem.Name = "goodsPurchaseEntryToolStripMenuItem";
            this.goodsPurchaseEntryToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.goodsPurchaseEntryToolStripMenuItem.Text = "Purchase Entry";
            this.goodsPurchaseEntryToolStripMenuItem.Tag = "PE-Purchase Entry";
            this.goodsPurchaseEntryToolStripMenuItem.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // goodsPurchaseOrderToolStripMenuItem
            // 
            this.goodsPurchaseOrderToolStripMenuItem.Name = "goodsPurchaseOrderToolStripMenuItem";
            this.goodsPurchaseOrderToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.goodsPurchaseOrderToolStripMenuItem.Text = "Purchase Order";
            this.goodsPurchaseOrderToolStripMenuItem.Tag = "PO-Purchase Order";
            this.goodsPurchaseOrderToolStripMenuItem.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // goodsWastageToolStripMenuItem
            // 
            this.goodsWastageToolStripMenuItem.Name = "goodsWastageToolStripMenuItem";
            this.goodsWastageToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.goodsWastageToolStripMenuItem.Text = "Wastage";
            // 
            // goodsReturnToolStripMenuItem1
            // 
            this.goodsReturnToolStripMenuItem1.Name = "goodsReturnToolStripMenuItem1";
            this.goodsReturnToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.goodsReturnToolStripMenuItem1.Text = "Return";
            // 
            // goodsPhysicalStockToolStripMenuItem1
            // 
            this.goodsPhysicalStockToolStripMenuItem1.Name = "goodsPhysicalStockToolStripMenuItem1";
            this.goodsPhysicalStockToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.goodsPhysicalStockToolStripMenuItem1.Text = "Physical Stock";
            // 
            // transferToolStripMenuItem
            // 
            this.transferToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.transferInternalToolStripMenuItem3,
            this.transferReceiptToolStripMenuItem1,
            this.transferIssueToolStripMenuItem2});
            this.transferToolStripMenuItem.Name = "transferToolStripMenuItem";
            this.transferToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.transferToolStripMenuItem.Text = "&Transfer";
            // 
            // transferInternalToolStripMenuItem3
            // 
            this.transferInternalToolStripMenuItem3.Name = "transferInternalToolStripMenuItem3";
            this.transferInternalToolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            this.transferInternalToolStripMenuItem3.Text = "Transfer Internal";
            this.transferInternalToolStripMenuItem3.Tag = "TIN-Transfer Internal";
            this.transferInternalToolStripMenuItem3.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // transferReceiptToolStripMenuItem1
            // 
            this.transferReceiptToolStripMenuItem1.Name = "transferReceiptToolStripMenuItem1";
            this.transferReceiptToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.transferReceiptToolStripMenuItem1.Text = "Transfer Receipt";
            this.transferReceiptToolStripMenuItem1.Tag = "TR-Transfer Receipt";
            this.transferReceiptToolStripMenuItem1.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // transferIssueToolStripMenuItem2
            // 
            this.transferIssueToolStripMenuItem2.Name = "transferIssueToolStripMenuItem2";
            this.transferIssueToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.transferIssueToolStripMenuItem2.Text = "Transfer Issue";
            this.transferIssueToolStripMenuItem2.Tag = "TI-Transfer Issue";
            this.transferIssueToolStripMenuItem2.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // utilityToolStripMenuItem
            // 
            this.utilityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printBarCodeToolStripMenuItem,
            this.createCompanyToolStripMenuItem,
            this.dateChangeToolStripMenuItem,
            this.transferDataToolStripMenuItem});
            this.utilityToolStripMenuItem.Name = "utilityToolStripMenuItem";
            this.utilityToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.utilityToolStripMenuItem.Text = "&Utility";
            // 
            // printBarCodeToolStripMenuItem
            // 
            this.printBarCodeToolStripMenuItem.Name = "printBarCodeToolStripMenuItem";
            this.printBarCodeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.printBarCodeToolStripMenuItem.Text = "Print Bar Code";
            // 
            // createCompanyToolStripMenuItem
            // 
            this.createCompanyToolStripMenuItem.Name = "createCompanyToolStripMenuItem";
            this.createCompanyToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createCompanyToolStripMenuItem.Text = "Create Company";
            this.createCompanyToolStripMenuItem.Click += new System.EventHandler(this.createCompanyToolStripMenuItem_Click);
            // 
            // dateChangeToolStripMenuItem
            // 
            this.dateChangeToolStripMenuItem.Name = "dateChangeToolStripMenuItem";
            this.dateChangeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.dateChangeToolStripMenuItem.Text = "Date Change";
            this.dateChangeToolStripMenuItem.Click += new System.EventHandler(this.dateChangeToolStripMenuItem_Click);
            // 
            // transferDataToolStripMenuItem
            // 
            this.transferDataToolStripMenuItem.Name = "transferDataToolStripMenuItem";
            this.transferDataToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.transferDataToolStripMenuItem.Text = "Transfer Data";
            this.transferDataToolStripMenuItem.Click += new System.EventHandler(this.transferDataToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.reportsToolStripMenuItem.Text = "&Reports";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripItem,
            this.toolStripSaleGoods,
            this.toolStripGoodsOrder,
            this.toolStripBillModify,
            this.toolStripBillOperate,
            this.toolStripRefundBill,
            this.toolStripSplitBill,
            this.toolStripGoodsPE,
            this.toolStripGoodsPO,
            this.toolStripGoodsWastage});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1024, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripItem
            // 
            this.toolStripItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripItem.Name = "toolStripItem";
            this.toolStripItem.Size = new System.Drawing.Size(80, 22);
            this.toolStripItem.Text = "Item";
            this.toolStripItem.Tag = "IM-Item Master";
            this.toolStripItem.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // toolStripSaleGoods
            // 
            this.toolStripSaleGoods.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSaleGoods.Name = "toolStripSaleGoods";
            this.toolStripSaleGoods.Size = new System.Drawing.Size(80, 22);
            this.toolStripSaleGoods.Text = "Sale";
            this.toolStripSaleGoods.Tag = "PB-POS Billing";
            this.toolStripSaleGoods.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // toolStripGoodsOrder
            // 
            this.toolStripGoodsOrder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripGoodsOrder.Name = "toolStripGoodsOrder";
            this.toolStripGoodsOrder.Size = new System.Drawing.Size(80, 22);
            this.toolStripGoodsOrder.Text = "Order";
            this.toolStripGoodsOrder.Tag = "OB-Order Booking";
            this.toolStripGoodsOrder.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // toolStripBillModify
            // 
            this.toolStripBillModify.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBillModify.Name = "toolStripBillModify";
            this.toolStripBillModify.Size = new System.Drawing.Size(80, 22);
            this.toolStripBillModify.Text = "Bill Modify";
            this.toolStripBillModify.Tag = "BE-Bill Edit";
            this.toolStripBillModify.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // toolStripBillOperate
            // 
            this.toolStripBillOperate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBillOperate.Name = "toolStripBillOperate";
            this.toolStripBillOperate.Size = new System.Drawing.Size(80, 22);
            this.toolStripBillOperate.Text = "Bill Operation";
            this.toolStripBillOperate.Tag = "BO-Bill Operation";
            this.toolStripBillOperate.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // toolStripRefundBill
            // 
            this.toolStripRefundBill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripRefundBill.Name = "toolStripRefundBill";
            this.toolStripRefundBill.Size = new System.Drawing.Size(80, 22);
            this.toolStripRefundBill.Text = "Refund";
            this.toolStripRefundBill.Tag = "BR-Bill Refund";
            this.toolStripRefundBill.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // toolStripSplitBill
            // 
            this.toolStripSplitBill.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripSplitBill.Name = "toolStripSplitBill";
            this.toolStripSplitBill.Size = new System.Drawing.Size(80, 22);
            this.toolStripSplitBill.Text = "Split Bill";
            this.toolStripSplitBill.Tag = "BSP-Bill Split";
            this.toolStripSplitBill.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // toolStripGoodsPE
            // 
            this.toolStripGoodsPE.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripGoodsPE.Name = "toolStripGoodsPE";
            this.toolStripGoodsPE.Size = new System.Drawing.Size(80, 22);
            this.toolStripGoodsPE.Text = "Purchase Entry";
            this.toolStripGoodsPE.Tag = "PE-Purchase Entry";
            this.toolStripGoodsPE.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // toolStripGoodsPO
            // 
            this.toolStripGoodsPO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripGoodsPO.Name = "toolStripGoodsPO";
            this.toolStripGoodsPO.Size = new System.Drawing.Size(80, 22);
            this.toolStripGoodsPO.Text = "Purchase Order";
            this.toolStripGoodsPO.Tag = "PO-Purchase Order";
            this.toolStripGoodsPO.Click += new System.EventHandler(this.adminLoginMenu_Click);
            // 
            // toolStripGoodsWastage
            // 
            this.toolStripGoodsWastage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripGoodsWastage.Name = "toolStripGoodsWastage";
            this.toolStripGoodsWastage.Size = new System.Drawing.Size(80, 22);
            this.toolStripGoodsWastage.Text = "Wastage";
            // 
            // pnlLogin
            // 
            this.pnlLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLogin.Controls.Add(this.lblUserId);
            this.pnlLogin.Controls.Add(this.txtUserId);
            this.pnlLogin.Controls.Add(this.lblPassword);
            this.pnlLogin.Controls.Add(this.txtPassword);
            this.pnlLogin.Controls.Add(this.btnLogin);
            this.pnlLogin.Location = new System.Drawing.Point(352, 200);
            this.pnlLogin.Name = "pnlLogin";
            this.pnlLogin.Size = new System.Drawing.Size(320, 130);
            this.pnlLogin.TabIndex = 2;
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new System.Drawing.Point(20, 20);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(43, 13);
            this.lblUserId.TabIndex = 0;
            this.lblUserId.Text = "User Id";
            // 
            // txtUserId
            // 
            this.txtUserId.Location = new System.Drawing.Point(110, 17);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(180, 20);
            this.txtUserId.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(20, 52);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(110, 49);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(110, 85);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(90, 27);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "Login";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.btnLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.pnlLogin);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Login";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Login_Load);
            this.Shown += new System.EventHandler(this.Login_Shown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnlLogin.ResumeLayout(false);
            this.pnlLogin.PerformLayout();
            // 
            // Customer and accounts screens nothing else opens (issues 8 and 12)
            // 
            this.customerLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointDiscountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arSettlementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.employeeAttendanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerLevelToolStripMenuItem.Name = "customerLevelToolStripMenuItem";
            this.customerLevelToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.customerLevelToolStripMenuItem.Text = "Customer Levels";
            this.customerLevelToolStripMenuItem.Click += new System.EventHandler(this.customerLevelToolStripMenuItem_Click);
            this.masterToolStripMenuItem.DropDownItems.Add(this.customerLevelToolStripMenuItem);
            this.pointDiscountToolStripMenuItem.Name = "pointDiscountToolStripMenuItem";
            this.pointDiscountToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.pointDiscountToolStripMenuItem.Text = "Point Discount";
            this.pointDiscountToolStripMenuItem.Click += new System.EventHandler(this.pointDiscountToolStripMenuItem_Click);
            this.salesToolStripMenuItem.DropDownItems.Add(this.pointDiscountToolStripMenuItem);
            this.dayBookToolStripMenuItem.Name = "dayBookToolStripMenuItem";
            this.dayBookToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.dayBookToolStripMenuItem.Text = "Day Book";
            this.dayBookToolStripMenuItem.Click += new System.EventHandler(this.dayBookToolStripMenuItem_Click);
            this.utilityToolStripMenuItem.DropDownItems.Add(this.dayBookToolStripMenuItem);
            this.arSettlementToolStripMenuItem.Name = "arSettlementToolStripMenuItem";
            this.arSettlementToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.arSettlementToolStripMenuItem.Text = "AR Settlement";
            this.arSettlementToolStripMenuItem.Click += new System.EventHandler(this.arSettlementToolStripMenuItem_Click);
            this.utilityToolStripMenuItem.DropDownItems.Add(this.arSettlementToolStripMenuItem);
            this.employeeAttendanceToolStripMenuItem.Name = "employeeAttendanceToolStripMenuItem";
            this.employeeAttendanceToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.employeeAttendanceToolStripMenuItem.Text = "Employee Attendance";
            this.employeeAttendanceToolStripMenuItem.Click += new System.EventHandler(this.employeeAttendanceToolStripMenuItem_Click);
            this.utilityToolStripMenuItem.DropDownItems.Add(this.employeeAttendanceToolStripMenuItem);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem masterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createPOSToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createSeriesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createGroupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createCategoryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createItemToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createUOMToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createCustomerToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem salesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleOfGoodsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsOrderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem saleReturnToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billModifyToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem billOperationToolStripMenuItem4;
        public System.Windows.Forms.ToolStripMenuItem billRefundToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem billSplitToolStripMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem reprintBillToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsPurchaseEntryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsPurchaseOrderToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsWastageToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem goodsReturnToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem goodsPhysicalStockToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem transferToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem transferInternalToolStripMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem transferReceiptToolStripMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem transferIssueToolStripMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem utilityToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem printBarCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createCompanyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dateChangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transferDataToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        public System.Windows.Forms.ToolStrip toolStrip1;
        public System.Windows.Forms.ToolStripButton toolStripItem;
        public System.Windows.Forms.ToolStripButton toolStripSaleGoods;
        public System.Windows.Forms.ToolStripButton toolStripGoodsOrder;
        public System.Windows.Forms.ToolStripButton toolStripBillModify;
        public System.Windows.Forms.ToolStripButton toolStripBillOperate;
        public System.Windows.Forms.ToolStripButton toolStripRefundBill;
        public System.Windows.Forms.ToolStripButton toolStripSplitBill;
        public System.Windows.Forms.ToolStripButton toolStripGoodsPE;
        public System.Windows.Forms.ToolStripButton toolStripGoodsPO;
        public System.Windows.Forms.ToolStripButton toolStripGoodsWastage;
        private System.Windows.Forms.Panel pnlLogin;
        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnLogin;
        public System.Windows.Forms.ToolStripMenuItem customerLevelToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pointDiscountToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem dayBookToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem arSettlementToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem employeeAttendanceToolStripMenuItem;
    }
}
