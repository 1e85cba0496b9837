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
            this.createSupplierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.discountMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locationMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayBookTransactionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashCreditSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleRegisterTaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salePersonSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discountRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taxCollectionReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saleRegisterTimeWiseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashierCollectionSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyCancelledBillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billOperationReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billModifyReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categorySaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brandGroupReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brandSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerWiseSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billWiseMarginReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billWiseLotMarginReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerLedgerReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerAmountReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockLedgerReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quantityOnHandReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseSupplierReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemWisePurchaseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receiptIssueSummaryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockItemCheckReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockStatusPurchaseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.physicalStockReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockRegisterReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dayStockReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockStatusOnDateReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salePurchaseConsolidateReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionChecklistReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transactionRegisterReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.belowReorderReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockWithSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supplierWiseItemReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockStatusSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salePurchaseTaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemUtilizationReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerGCReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemQuantityReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vatSatTaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importExportItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importExportSuppliersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importExportEmployeesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whatsAppInitializationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemSaleReturnReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.childItemHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.productGroupSaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hsnSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerWiseSetSaleReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.otherReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dailyGroupWiseItemReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockReportCriteriaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemWiseLedgerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseEntryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemPurchaseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wastageReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseOrderReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.createSupplierToolStripMenuItem,
            this.createCustomerToolStripMenuItem1,
            this.discountMasterToolStripMenuItem,
            this.locationMasterToolStripMenuItem});
            this.masterToolStripMenuItem.Name = "masterToolStripMenuItem";
            this.masterToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.masterToolStripMenuItem.Text = "&Master";
            // 
            // createPOSToolStripMenuItem
            // 
            this.createPOSToolStripMenuItem.Name = "createPOSToolStripMenuItem";
            this.createPOSToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createPOSToolStripMenuItem.Text = "Create POS";
            this.createPOSToolStripMenuItem.Click += new System.EventHandler(this.createPOSToolStripMenuItem_Click);
            this.settlementCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settlementCodeToolStripMenuItem.Name = "settlementCodeToolStripMenuItem";
            this.settlementCodeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.settlementCodeToolStripMenuItem.Text = "Settlement Code";
            this.settlementCodeToolStripMenuItem.Click += new System.EventHandler(this.settlementCodeToolStripMenuItem_Click);
            this.masterToolStripMenuItem.DropDownItems.Add(this.settlementCodeToolStripMenuItem);
            // 
            // createSeriesToolStripMenuItem
            // 
            this.createSeriesToolStripMenuItem.Name = "createSeriesToolStripMenuItem";
            this.createSeriesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createSeriesToolStripMenuItem.Text = "Create Series";
            this.createSeriesToolStripMenuItem.Click += new System.EventHandler(this.createSeriesToolStripMenuItem_Click);
            // 
            // createGroupToolStripMenuItem
            // 
            this.createGroupToolStripMenuItem.Name = "createGroupToolStripMenuItem";
            this.createGroupToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createGroupToolStripMenuItem.Text = "Create Group";
            this.createGroupToolStripMenuItem.Click += new System.EventHandler(this.createGroupToolStripMenuItem_Click);
            // 
            // createCategoryToolStripMenuItem
            // 
            this.createCategoryToolStripMenuItem.Name = "createCategoryToolStripMenuItem";
            this.createCategoryToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createCategoryToolStripMenuItem.Text = "Create Category";
            this.createCategoryToolStripMenuItem.Click += new System.EventHandler(this.createCategoryToolStripMenuItem_Click);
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
            this.createUOMToolStripMenuItem.Click += new System.EventHandler(this.createUOMToolStripMenuItem_Click);
            // 
            // createSupplierToolStripMenuItem
            // 
            this.createSupplierToolStripMenuItem.Name = "createSupplierToolStripMenuItem";
            this.createSupplierToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.createSupplierToolStripMenuItem.Text = "Create Supplier";
            this.createSupplierToolStripMenuItem.Click += new System.EventHandler(this.createSupplierToolStripMenuItem_Click);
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
            this.reprintBillToolStripMenuItem.Tag = "BP-Bill Reprint";
            this.reprintBillToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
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
            this.goodsWastageToolStripMenuItem.Tag = "WS-Wastage";
            this.goodsWastageToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // goodsReturnToolStripMenuItem1
            // 
            this.goodsReturnToolStripMenuItem1.Name = "goodsReturnToolStripMenuItem1";
            this.goodsReturnToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.goodsReturnToolStripMenuItem1.Text = "Return";
            this.goodsReturnToolStripMenuItem1.Tag = "RE-Return";
            this.goodsReturnToolStripMenuItem1.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // goodsPhysicalStockToolStripMenuItem1
            // 
            this.goodsPhysicalStockToolStripMenuItem1.Name = "goodsPhysicalStockToolStripMenuItem1";
            this.goodsPhysicalStockToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.goodsPhysicalStockToolStripMenuItem1.Text = "Physical Stock";
            this.goodsPhysicalStockToolStripMenuItem1.Tag = "PS-Physical Stock";
            this.goodsPhysicalStockToolStripMenuItem1.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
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
            this.transferDataToolStripMenuItem,
            this.importExportItemsToolStripMenuItem,
            this.importExportSuppliersToolStripMenuItem,
            this.importExportEmployeesToolStripMenuItem,
            this.whatsAppInitializationToolStripMenuItem,
            this.dayBookTransactionToolStripMenuItem});
            this.utilityToolStripMenuItem.Name = "utilityToolStripMenuItem";
            this.utilityToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.utilityToolStripMenuItem.Text = "&Utility";
            // 
            // printBarCodeToolStripMenuItem
            // 
            this.printBarCodeToolStripMenuItem.Name = "printBarCodeToolStripMenuItem";
            this.printBarCodeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.printBarCodeToolStripMenuItem.Text = "Print Bar Code";
            this.printBarCodeToolStripMenuItem.Tag = "BarCodePrinting";
            this.printBarCodeToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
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
            // importExportItemsToolStripMenuItem
            // 
            this.importExportItemsToolStripMenuItem.Name = "importExportItemsToolStripMenuItem";
            this.importExportItemsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importExportItemsToolStripMenuItem.Text = "Import/Export Items";
            this.importExportItemsToolStripMenuItem.Click += new System.EventHandler(this.importExportItemsToolStripMenuItem_Click);
            // 
            // importExportSuppliersToolStripMenuItem
            // 
            this.importExportSuppliersToolStripMenuItem.Name = "importExportSuppliersToolStripMenuItem";
            this.importExportSuppliersToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importExportSuppliersToolStripMenuItem.Text = "Import/Export Suppliers";
            this.importExportSuppliersToolStripMenuItem.Click += new System.EventHandler(this.importExportSuppliersToolStripMenuItem_Click);
            // 
            // importExportEmployeesToolStripMenuItem
            // 
            this.importExportEmployeesToolStripMenuItem.Name = "importExportEmployeesToolStripMenuItem";
            this.importExportEmployeesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.importExportEmployeesToolStripMenuItem.Text = "Import/Export Employees";
            this.importExportEmployeesToolStripMenuItem.Click += new System.EventHandler(this.importExportEmployeesToolStripMenuItem_Click);
            // 
            // whatsAppInitializationToolStripMenuItem
            // 
            this.whatsAppInitializationToolStripMenuItem.Name = "whatsAppInitializationToolStripMenuItem";
            this.whatsAppInitializationToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.whatsAppInitializationToolStripMenuItem.Text = "WhatsApp Initialization";
            this.whatsAppInitializationToolStripMenuItem.Click += new System.EventHandler(this.whatsAppInitializationToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saleReportToolStripMenuItem,
            this.cashCreditSaleReportToolStripMenuItem,
            this.billHistoryToolStripMenuItem,
            this.saleRegisterToolStripMenuItem,
            this.saleRegisterTaxToolStripMenuItem,
            this.salePersonSaleReportToolStripMenuItem,
            this.discountRegisterToolStripMenuItem,
            this.taxCollectionReportToolStripMenuItem,
            this.saleRegisterTimeWiseToolStripMenuItem,
            this.cashierCollectionSummaryToolStripMenuItem,
            this.dailyCancelledBillToolStripMenuItem,
            this.billOperationReportToolStripMenuItem,
            this.billModifyReportToolStripMenuItem,
            this.groupSaleReportToolStripMenuItem,
            this.categorySaleReportToolStripMenuItem,
            this.groupReportToolStripMenuItem,
            this.brandGroupReportToolStripMenuItem,
            this.brandSaleReportToolStripMenuItem,
            this.customerWiseSaleReportToolStripMenuItem,
            this.billWiseMarginReportToolStripMenuItem,
            this.billWiseLotMarginReportToolStripMenuItem,
            this.customerLedgerReportToolStripMenuItem,
            this.customerAmountReportToolStripMenuItem,
            this.stockLedgerReportToolStripMenuItem,
            this.quantityOnHandReportToolStripMenuItem,
            this.purchaseSupplierReportToolStripMenuItem,
            this.itemWisePurchaseReportToolStripMenuItem,
            this.receiptIssueSummaryReportToolStripMenuItem,
            this.stockItemCheckReportToolStripMenuItem,
            this.stockStatusPurchaseReportToolStripMenuItem,
            this.physicalStockReportToolStripMenuItem,
            this.stockRegisterReportToolStripMenuItem,
            this.dayStockReportToolStripMenuItem,
            this.stockStatusOnDateReportToolStripMenuItem,
            this.salePurchaseConsolidateReportToolStripMenuItem,
            this.transactionChecklistReportToolStripMenuItem,
            this.transactionRegisterReportToolStripMenuItem,
            this.belowReorderReportToolStripMenuItem,
            this.stockWithSaleReportToolStripMenuItem,
            this.supplierWiseItemReportToolStripMenuItem,
            this.stockStatusSaleReportToolStripMenuItem,
            this.salePurchaseTaxToolStripMenuItem,
            this.itemUtilizationReportToolStripMenuItem,
            this.customerGCReportToolStripMenuItem,
            this.itemQuantityReportToolStripMenuItem,
            this.vatSatTaxToolStripMenuItem,
            this.itemSaleReportToolStripMenuItem,
            this.itemSaleReturnReportToolStripMenuItem,
            this.childItemHistoryToolStripMenuItem,
            this.productGroupSaleToolStripMenuItem,
            this.hsnSaleReportToolStripMenuItem,
            this.customerWiseSetSaleReportToolStripMenuItem,
            this.otherReportsToolStripMenuItem,
            this.dailyGroupWiseItemReportToolStripMenuItem,
            this.stockReportCriteriaToolStripMenuItem,
            this.itemWiseLedgerToolStripMenuItem,
            this.purchaseEntryReportToolStripMenuItem,
            this.itemPurchaseReportToolStripMenuItem,
            this.wastageReportToolStripMenuItem,
            this.purchaseOrderReportToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.reportsToolStripMenuItem.Text = "&Reports";
            // 
            // itemSaleReportToolStripMenuItem
            // 
            this.itemSaleReportToolStripMenuItem.Name = "itemSaleReportToolStripMenuItem";
            this.itemSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.itemSaleReportToolStripMenuItem.Tag = "ItemSale";
            this.itemSaleReportToolStripMenuItem.Text = "Item Sale Report";
            this.itemSaleReportToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // itemSaleReturnReportToolStripMenuItem
            // 
            this.itemSaleReturnReportToolStripMenuItem.Name = "itemSaleReturnReportToolStripMenuItem";
            this.itemSaleReturnReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.itemSaleReturnReportToolStripMenuItem.Tag = "ItemSaleReturn";
            this.itemSaleReturnReportToolStripMenuItem.Text = "Item Sale Return Report";
            this.itemSaleReturnReportToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // childItemHistoryToolStripMenuItem
            // 
            this.childItemHistoryToolStripMenuItem.Name = "childItemHistoryToolStripMenuItem";
            this.childItemHistoryToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.childItemHistoryToolStripMenuItem.Tag = "ChildItemHistory";
            this.childItemHistoryToolStripMenuItem.Text = "Child Item Bill History";
            this.childItemHistoryToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // productGroupSaleToolStripMenuItem
            // 
            this.productGroupSaleToolStripMenuItem.Name = "productGroupSaleToolStripMenuItem";
            this.productGroupSaleToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.productGroupSaleToolStripMenuItem.Tag = "PRODUCTGROUPSALE";
            this.productGroupSaleToolStripMenuItem.Text = "Product Group Sale Report";
            this.productGroupSaleToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // hsnSaleReportToolStripMenuItem
            // 
            this.hsnSaleReportToolStripMenuItem.Name = "hsnSaleReportToolStripMenuItem";
            this.hsnSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.hsnSaleReportToolStripMenuItem.Tag = "SaleReport_HSN_";
            this.hsnSaleReportToolStripMenuItem.Text = "HSN Sale Report";
            this.hsnSaleReportToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // customerWiseSetSaleReportToolStripMenuItem
            // 
            this.customerWiseSetSaleReportToolStripMenuItem.Name = "customerWiseSetSaleReportToolStripMenuItem";
            this.customerWiseSetSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.customerWiseSetSaleReportToolStripMenuItem.Tag = "CustomerWiseSetSaleReport";
            this.customerWiseSetSaleReportToolStripMenuItem.Text = "Customer Wise Set Sale Report";
            this.customerWiseSetSaleReportToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // otherReportsToolStripMenuItem
            // 
            this.otherReportsToolStripMenuItem.Name = "otherReportsToolStripMenuItem";
            this.otherReportsToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.otherReportsToolStripMenuItem.Tag = "OtherReports";
            this.otherReportsToolStripMenuItem.Text = "Day Book and Return Reports";
            this.otherReportsToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // dailyGroupWiseItemReportToolStripMenuItem
            // 
            this.dailyGroupWiseItemReportToolStripMenuItem.Name = "dailyGroupWiseItemReportToolStripMenuItem";
            this.dailyGroupWiseItemReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dailyGroupWiseItemReportToolStripMenuItem.Tag = "DailyGroupWiseItemReport";
            this.dailyGroupWiseItemReportToolStripMenuItem.Text = "Daily Group Wise Item Report";
            this.dailyGroupWiseItemReportToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // stockReportCriteriaToolStripMenuItem
            // 
            this.stockReportCriteriaToolStripMenuItem.Name = "stockReportCriteriaToolStripMenuItem";
            this.stockReportCriteriaToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.stockReportCriteriaToolStripMenuItem.Tag = "StockReportCriteria";
            this.stockReportCriteriaToolStripMenuItem.Text = "Child Item Set and Re-Order Reports";
            this.stockReportCriteriaToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // itemWiseLedgerToolStripMenuItem
            // 
            this.itemWiseLedgerToolStripMenuItem.Name = "itemWiseLedgerToolStripMenuItem";
            this.itemWiseLedgerToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.itemWiseLedgerToolStripMenuItem.Tag = "ItemWiseLedger";
            this.itemWiseLedgerToolStripMenuItem.Text = "Item Wise Ledger";
            this.itemWiseLedgerToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // purchaseEntryReportToolStripMenuItem
            // 
            this.purchaseEntryReportToolStripMenuItem.Name = "purchaseEntryReportToolStripMenuItem";
            this.purchaseEntryReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.purchaseEntryReportToolStripMenuItem.Tag = "PurchaseEntryReport";
            this.purchaseEntryReportToolStripMenuItem.Text = "Purchase Entry Report";
            this.purchaseEntryReportToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // itemPurchaseReportToolStripMenuItem
            // 
            this.itemPurchaseReportToolStripMenuItem.Name = "itemPurchaseReportToolStripMenuItem";
            this.itemPurchaseReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.itemPurchaseReportToolStripMenuItem.Tag = "ITEMPURCHASE";
            this.itemPurchaseReportToolStripMenuItem.Text = "Item Purchase Report";
            this.itemPurchaseReportToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // wastageReportToolStripMenuItem
            // 
            this.wastageReportToolStripMenuItem.Name = "wastageReportToolStripMenuItem";
            this.wastageReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.wastageReportToolStripMenuItem.Tag = "WastageReport";
            this.wastageReportToolStripMenuItem.Text = "Wastage Report";
            this.wastageReportToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // purchaseOrderReportToolStripMenuItem
            // 
            this.purchaseOrderReportToolStripMenuItem.Name = "purchaseOrderReportToolStripMenuItem";
            this.purchaseOrderReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.purchaseOrderReportToolStripMenuItem.Tag = "PurchaseOrderReport";
            this.purchaseOrderReportToolStripMenuItem.Text = "Purchase Order Report";
            this.purchaseOrderReportToolStripMenuItem.Click += new System.EventHandler(this.reportScreenMenu_Click);
            // 
            // discountMasterToolStripMenuItem
            // 
            this.discountMasterToolStripMenuItem.Name = "discountMasterToolStripMenuItem";
            this.discountMasterToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.discountMasterToolStripMenuItem.Tag = "D-Discount Master";
            this.discountMasterToolStripMenuItem.Text = "Discount Master";
            this.discountMasterToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // locationMasterToolStripMenuItem
            // 
            this.locationMasterToolStripMenuItem.Name = "locationMasterToolStripMenuItem";
            this.locationMasterToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.locationMasterToolStripMenuItem.Tag = "LM-Location Master";
            this.locationMasterToolStripMenuItem.Text = "Location Master";
            this.locationMasterToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // dayBookTransactionToolStripMenuItem
            // 
            this.dayBookTransactionToolStripMenuItem.Name = "dayBookTransactionToolStripMenuItem";
            this.dayBookTransactionToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dayBookTransactionToolStripMenuItem.Tag = "DB-Day Book Transaction";
            this.dayBookTransactionToolStripMenuItem.Text = "Day Book Transaction";
            this.dayBookTransactionToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // saleReportToolStripMenuItem
            // 
            this.saleReportToolStripMenuItem.Name = "saleReportToolStripMenuItem";
            this.saleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.saleReportToolStripMenuItem.Tag = "SR-Sale Report";
            this.saleReportToolStripMenuItem.Text = "Sale Report";
            this.saleReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // cashCreditSaleReportToolStripMenuItem
            // 
            this.cashCreditSaleReportToolStripMenuItem.Name = "cashCreditSaleReportToolStripMenuItem";
            this.cashCreditSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.cashCreditSaleReportToolStripMenuItem.Tag = "CCSR-Cash Credit Sale Report";
            this.cashCreditSaleReportToolStripMenuItem.Text = "Cash Credit Sale Report";
            this.cashCreditSaleReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // billHistoryToolStripMenuItem
            // 
            this.billHistoryToolStripMenuItem.Name = "billHistoryToolStripMenuItem";
            this.billHistoryToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.billHistoryToolStripMenuItem.Tag = "BH-Bill History";
            this.billHistoryToolStripMenuItem.Text = "Bill History";
            this.billHistoryToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // saleRegisterToolStripMenuItem
            // 
            this.saleRegisterToolStripMenuItem.Name = "saleRegisterToolStripMenuItem";
            this.saleRegisterToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.saleRegisterToolStripMenuItem.Tag = "SR-Sale Register";
            this.saleRegisterToolStripMenuItem.Text = "Sale Register";
            this.saleRegisterToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // saleRegisterTaxToolStripMenuItem
            // 
            this.saleRegisterTaxToolStripMenuItem.Name = "saleRegisterTaxToolStripMenuItem";
            this.saleRegisterTaxToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.saleRegisterTaxToolStripMenuItem.Tag = "SR-Sale Register(Tax)";
            this.saleRegisterTaxToolStripMenuItem.Text = "Sale Register(Tax)";
            this.saleRegisterTaxToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // salePersonSaleReportToolStripMenuItem
            // 
            this.salePersonSaleReportToolStripMenuItem.Name = "salePersonSaleReportToolStripMenuItem";
            this.salePersonSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.salePersonSaleReportToolStripMenuItem.Tag = "SPSR-Sale Person Sale Report";
            this.salePersonSaleReportToolStripMenuItem.Text = "Sale Person Sale Report";
            this.salePersonSaleReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // discountRegisterToolStripMenuItem
            // 
            this.discountRegisterToolStripMenuItem.Name = "discountRegisterToolStripMenuItem";
            this.discountRegisterToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.discountRegisterToolStripMenuItem.Tag = "DR-Discount Register";
            this.discountRegisterToolStripMenuItem.Text = "Discount Register";
            this.discountRegisterToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // taxCollectionReportToolStripMenuItem
            // 
            this.taxCollectionReportToolStripMenuItem.Name = "taxCollectionReportToolStripMenuItem";
            this.taxCollectionReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.taxCollectionReportToolStripMenuItem.Tag = "TCR-Tax Collection Report";
            this.taxCollectionReportToolStripMenuItem.Text = "Tax Collection Report";
            this.taxCollectionReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // saleRegisterTimeWiseToolStripMenuItem
            // 
            this.saleRegisterTimeWiseToolStripMenuItem.Name = "saleRegisterTimeWiseToolStripMenuItem";
            this.saleRegisterTimeWiseToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.saleRegisterTimeWiseToolStripMenuItem.Tag = "SR-Sale Regsiter(Time Wise)";
            this.saleRegisterTimeWiseToolStripMenuItem.Text = "Sale Register(Time Wise)";
            this.saleRegisterTimeWiseToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // cashierCollectionSummaryToolStripMenuItem
            // 
            this.cashierCollectionSummaryToolStripMenuItem.Name = "cashierCollectionSummaryToolStripMenuItem";
            this.cashierCollectionSummaryToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.cashierCollectionSummaryToolStripMenuItem.Tag = "CCS-Cashier Collection Summary";
            this.cashierCollectionSummaryToolStripMenuItem.Text = "Cashier Collection Summary";
            this.cashierCollectionSummaryToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // dailyCancelledBillToolStripMenuItem
            // 
            this.dailyCancelledBillToolStripMenuItem.Name = "dailyCancelledBillToolStripMenuItem";
            this.dailyCancelledBillToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dailyCancelledBillToolStripMenuItem.Tag = "DCB-Daily Cancelled Bill";
            this.dailyCancelledBillToolStripMenuItem.Text = "Daily Cancelled Bill";
            this.dailyCancelledBillToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // billOperationReportToolStripMenuItem
            // 
            this.billOperationReportToolStripMenuItem.Name = "billOperationReportToolStripMenuItem";
            this.billOperationReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.billOperationReportToolStripMenuItem.Tag = "BOR-Bill Operation Report";
            this.billOperationReportToolStripMenuItem.Text = "Bill Operation Report";
            this.billOperationReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // billModifyReportToolStripMenuItem
            // 
            this.billModifyReportToolStripMenuItem.Name = "billModifyReportToolStripMenuItem";
            this.billModifyReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.billModifyReportToolStripMenuItem.Tag = "BMR-Bill Modify Report";
            this.billModifyReportToolStripMenuItem.Text = "Bill Modify Report";
            this.billModifyReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // groupSaleReportToolStripMenuItem
            // 
            this.groupSaleReportToolStripMenuItem.Name = "groupSaleReportToolStripMenuItem";
            this.groupSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.groupSaleReportToolStripMenuItem.Tag = "GSR-Group Sale Report";
            this.groupSaleReportToolStripMenuItem.Text = "Group Sale Report";
            this.groupSaleReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // categorySaleReportToolStripMenuItem
            // 
            this.categorySaleReportToolStripMenuItem.Name = "categorySaleReportToolStripMenuItem";
            this.categorySaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.categorySaleReportToolStripMenuItem.Tag = "CSR-Category Sale Report";
            this.categorySaleReportToolStripMenuItem.Text = "Category Sale Report";
            this.categorySaleReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // groupReportToolStripMenuItem
            // 
            this.groupReportToolStripMenuItem.Name = "groupReportToolStripMenuItem";
            this.groupReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.groupReportToolStripMenuItem.Tag = "GR-Group Report";
            this.groupReportToolStripMenuItem.Text = "Group Report";
            this.groupReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // brandGroupReportToolStripMenuItem
            // 
            this.brandGroupReportToolStripMenuItem.Name = "brandGroupReportToolStripMenuItem";
            this.brandGroupReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.brandGroupReportToolStripMenuItem.Tag = "BGR-Brand Group Report";
            this.brandGroupReportToolStripMenuItem.Text = "Brand Group Report";
            this.brandGroupReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // brandSaleReportToolStripMenuItem
            // 
            this.brandSaleReportToolStripMenuItem.Name = "brandSaleReportToolStripMenuItem";
            this.brandSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.brandSaleReportToolStripMenuItem.Tag = "BSR-Brand Sale Report";
            this.brandSaleReportToolStripMenuItem.Text = "Brand Sale Report";
            this.brandSaleReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // customerWiseSaleReportToolStripMenuItem
            // 
            this.customerWiseSaleReportToolStripMenuItem.Name = "customerWiseSaleReportToolStripMenuItem";
            this.customerWiseSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.customerWiseSaleReportToolStripMenuItem.Tag = "CWSR-Customer Wise Sale Report";
            this.customerWiseSaleReportToolStripMenuItem.Text = "Customer Wise Sale Report";
            this.customerWiseSaleReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // billWiseMarginReportToolStripMenuItem
            // 
            this.billWiseMarginReportToolStripMenuItem.Name = "billWiseMarginReportToolStripMenuItem";
            this.billWiseMarginReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.billWiseMarginReportToolStripMenuItem.Tag = "BWMR-Bill Wise Margin Report";
            this.billWiseMarginReportToolStripMenuItem.Text = "Bill Wise Margin Report";
            this.billWiseMarginReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // billWiseLotMarginReportToolStripMenuItem
            // 
            this.billWiseLotMarginReportToolStripMenuItem.Name = "billWiseLotMarginReportToolStripMenuItem";
            this.billWiseLotMarginReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.billWiseLotMarginReportToolStripMenuItem.Tag = "BWLMR-Bill Wise Lot Margin Report";
            this.billWiseLotMarginReportToolStripMenuItem.Text = "Bill Wise Lot Margin Report";
            this.billWiseLotMarginReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // customerLedgerReportToolStripMenuItem
            // 
            this.customerLedgerReportToolStripMenuItem.Name = "customerLedgerReportToolStripMenuItem";
            this.customerLedgerReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.customerLedgerReportToolStripMenuItem.Tag = "CLR-Customer Ledger Report";
            this.customerLedgerReportToolStripMenuItem.Text = "Customer Ledger Report";
            this.customerLedgerReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // customerAmountReportToolStripMenuItem
            // 
            this.customerAmountReportToolStripMenuItem.Name = "customerAmountReportToolStripMenuItem";
            this.customerAmountReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.customerAmountReportToolStripMenuItem.Tag = "CAR-Customer Amount Report";
            this.customerAmountReportToolStripMenuItem.Text = "Customer Amount Report";
            this.customerAmountReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // stockLedgerReportToolStripMenuItem
            // 
            this.stockLedgerReportToolStripMenuItem.Name = "stockLedgerReportToolStripMenuItem";
            this.stockLedgerReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.stockLedgerReportToolStripMenuItem.Tag = "SLR-Stock Ledger Report";
            this.stockLedgerReportToolStripMenuItem.Text = "Stock Ledger Report";
            this.stockLedgerReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // quantityOnHandReportToolStripMenuItem
            // 
            this.quantityOnHandReportToolStripMenuItem.Name = "quantityOnHandReportToolStripMenuItem";
            this.quantityOnHandReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.quantityOnHandReportToolStripMenuItem.Tag = "QOHR-Quantity On Hand Report";
            this.quantityOnHandReportToolStripMenuItem.Text = "Quantity On Hand Report";
            this.quantityOnHandReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // purchaseSupplierReportToolStripMenuItem
            // 
            this.purchaseSupplierReportToolStripMenuItem.Name = "purchaseSupplierReportToolStripMenuItem";
            this.purchaseSupplierReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.purchaseSupplierReportToolStripMenuItem.Tag = "PSR-Purchase Supplier Report";
            this.purchaseSupplierReportToolStripMenuItem.Text = "Purchase Supplier Report";
            this.purchaseSupplierReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // itemWisePurchaseReportToolStripMenuItem
            // 
            this.itemWisePurchaseReportToolStripMenuItem.Name = "itemWisePurchaseReportToolStripMenuItem";
            this.itemWisePurchaseReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.itemWisePurchaseReportToolStripMenuItem.Tag = "IWPER-Item Wise Purchase Report";
            this.itemWisePurchaseReportToolStripMenuItem.Text = "Item Wise Purchase Report";
            this.itemWisePurchaseReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // receiptIssueSummaryReportToolStripMenuItem
            // 
            this.receiptIssueSummaryReportToolStripMenuItem.Name = "receiptIssueSummaryReportToolStripMenuItem";
            this.receiptIssueSummaryReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.receiptIssueSummaryReportToolStripMenuItem.Tag = "RISR-Receipt Issue Summary Report";
            this.receiptIssueSummaryReportToolStripMenuItem.Text = "Receipt Issue Summary Report";
            this.receiptIssueSummaryReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // stockItemCheckReportToolStripMenuItem
            // 
            this.stockItemCheckReportToolStripMenuItem.Name = "stockItemCheckReportToolStripMenuItem";
            this.stockItemCheckReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.stockItemCheckReportToolStripMenuItem.Tag = "SICR-Stock Item Check Report";
            this.stockItemCheckReportToolStripMenuItem.Text = "Stock Item Check Report";
            this.stockItemCheckReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // stockStatusPurchaseReportToolStripMenuItem
            // 
            this.stockStatusPurchaseReportToolStripMenuItem.Name = "stockStatusPurchaseReportToolStripMenuItem";
            this.stockStatusPurchaseReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.stockStatusPurchaseReportToolStripMenuItem.Tag = "SSPR-Stock Status Purchase Report";
            this.stockStatusPurchaseReportToolStripMenuItem.Text = "Stock Status Purchase Report";
            this.stockStatusPurchaseReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // physicalStockReportToolStripMenuItem
            // 
            this.physicalStockReportToolStripMenuItem.Name = "physicalStockReportToolStripMenuItem";
            this.physicalStockReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.physicalStockReportToolStripMenuItem.Tag = "PSR-Physical Stock Report";
            this.physicalStockReportToolStripMenuItem.Text = "Physical Stock Report";
            this.physicalStockReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // stockRegisterReportToolStripMenuItem
            // 
            this.stockRegisterReportToolStripMenuItem.Name = "stockRegisterReportToolStripMenuItem";
            this.stockRegisterReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.stockRegisterReportToolStripMenuItem.Tag = "SRR-Stock Register Report";
            this.stockRegisterReportToolStripMenuItem.Text = "Stock Register Report";
            this.stockRegisterReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // dayStockReportToolStripMenuItem
            // 
            this.dayStockReportToolStripMenuItem.Name = "dayStockReportToolStripMenuItem";
            this.dayStockReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.dayStockReportToolStripMenuItem.Tag = "DSR-Day Stock Report";
            this.dayStockReportToolStripMenuItem.Text = "Day Stock Report";
            this.dayStockReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // stockStatusOnDateReportToolStripMenuItem
            // 
            this.stockStatusOnDateReportToolStripMenuItem.Name = "stockStatusOnDateReportToolStripMenuItem";
            this.stockStatusOnDateReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.stockStatusOnDateReportToolStripMenuItem.Tag = "SSORD-Stock Status On Date Report";
            this.stockStatusOnDateReportToolStripMenuItem.Text = "Stock Status On Date Report";
            this.stockStatusOnDateReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // salePurchaseConsolidateReportToolStripMenuItem
            // 
            this.salePurchaseConsolidateReportToolStripMenuItem.Name = "salePurchaseConsolidateReportToolStripMenuItem";
            this.salePurchaseConsolidateReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.salePurchaseConsolidateReportToolStripMenuItem.Tag = "SPCR-Sale Purchase Consolidate Report";
            this.salePurchaseConsolidateReportToolStripMenuItem.Text = "Sale Purchase Consolidate Report";
            this.salePurchaseConsolidateReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // transactionChecklistReportToolStripMenuItem
            // 
            this.transactionChecklistReportToolStripMenuItem.Name = "transactionChecklistReportToolStripMenuItem";
            this.transactionChecklistReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.transactionChecklistReportToolStripMenuItem.Tag = "TCR-Transaction Checklist Report";
            this.transactionChecklistReportToolStripMenuItem.Text = "Transaction Checklist Report";
            this.transactionChecklistReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // transactionRegisterReportToolStripMenuItem
            // 
            this.transactionRegisterReportToolStripMenuItem.Name = "transactionRegisterReportToolStripMenuItem";
            this.transactionRegisterReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.transactionRegisterReportToolStripMenuItem.Tag = "TRR-Transaction Register Report";
            this.transactionRegisterReportToolStripMenuItem.Text = "Transaction Register Report";
            this.transactionRegisterReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // belowReorderReportToolStripMenuItem
            // 
            this.belowReorderReportToolStripMenuItem.Name = "belowReorderReportToolStripMenuItem";
            this.belowReorderReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.belowReorderReportToolStripMenuItem.Tag = "BRR-Below Reorder Report";
            this.belowReorderReportToolStripMenuItem.Text = "Below Reorder Report";
            this.belowReorderReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // stockWithSaleReportToolStripMenuItem
            // 
            this.stockWithSaleReportToolStripMenuItem.Name = "stockWithSaleReportToolStripMenuItem";
            this.stockWithSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.stockWithSaleReportToolStripMenuItem.Tag = "SWSR-Stock With Sale Report";
            this.stockWithSaleReportToolStripMenuItem.Text = "Stock With Sale Report";
            this.stockWithSaleReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // supplierWiseItemReportToolStripMenuItem
            // 
            this.supplierWiseItemReportToolStripMenuItem.Name = "supplierWiseItemReportToolStripMenuItem";
            this.supplierWiseItemReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.supplierWiseItemReportToolStripMenuItem.Tag = "SWIR-Supplier Wise Item Report";
            this.supplierWiseItemReportToolStripMenuItem.Text = "Supplier Wise Item Report";
            this.supplierWiseItemReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // stockStatusSaleReportToolStripMenuItem
            // 
            this.stockStatusSaleReportToolStripMenuItem.Name = "stockStatusSaleReportToolStripMenuItem";
            this.stockStatusSaleReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.stockStatusSaleReportToolStripMenuItem.Tag = "SSSR-Stock Status Sale Report";
            this.stockStatusSaleReportToolStripMenuItem.Text = "Stock Status Sale Report";
            this.stockStatusSaleReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // salePurchaseTaxToolStripMenuItem
            // 
            this.salePurchaseTaxToolStripMenuItem.Name = "salePurchaseTaxToolStripMenuItem";
            this.salePurchaseTaxToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.salePurchaseTaxToolStripMenuItem.Tag = "SPT-Sale Purchase Tax";
            this.salePurchaseTaxToolStripMenuItem.Text = "Sale Purchase Tax";
            this.salePurchaseTaxToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // itemUtilizationReportToolStripMenuItem
            // 
            this.itemUtilizationReportToolStripMenuItem.Name = "itemUtilizationReportToolStripMenuItem";
            this.itemUtilizationReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.itemUtilizationReportToolStripMenuItem.Tag = "IUR-Item Utilization Report";
            this.itemUtilizationReportToolStripMenuItem.Text = "Item Utilization Report";
            this.itemUtilizationReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // customerGCReportToolStripMenuItem
            // 
            this.customerGCReportToolStripMenuItem.Name = "customerGCReportToolStripMenuItem";
            this.customerGCReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.customerGCReportToolStripMenuItem.Tag = "CGCR-Customer GC Report";
            this.customerGCReportToolStripMenuItem.Text = "Customer GC Report";
            this.customerGCReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // itemQuantityReportToolStripMenuItem
            // 
            this.itemQuantityReportToolStripMenuItem.Name = "itemQuantityReportToolStripMenuItem";
            this.itemQuantityReportToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.itemQuantityReportToolStripMenuItem.Tag = "IQR-Item Quantity Report";
            this.itemQuantityReportToolStripMenuItem.Text = "Item Quantity Report";
            this.itemQuantityReportToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
            // 
            // vatSatTaxToolStripMenuItem
            // 
            this.vatSatTaxToolStripMenuItem.Name = "vatSatTaxToolStripMenuItem";
            this.vatSatTaxToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
            this.vatSatTaxToolStripMenuItem.Tag = "VST-Vat Sat Tax";
            this.vatSatTaxToolStripMenuItem.Text = "Vat Sat Tax";
            this.vatSatTaxToolStripMenuItem.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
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
            this.toolStripGoodsWastage.Tag = "WS-Wastage";
            this.toolStripGoodsWastage.Click += new System.EventHandler(this.adminSuperLoginMenu_Click);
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
            // Customer and accounts screens nothing else opens (the day book opens through ADMINSUPERLOGIN)
            // 
            this.customerLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointDiscountToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.childItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.childItemToolStripMenuItem.Name = "childItemToolStripMenuItem";
            this.childItemToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.childItemToolStripMenuItem.Text = "Child Items";
            this.childItemToolStripMenuItem.Click += new System.EventHandler(this.childItemToolStripMenuItem_Click);
            this.masterToolStripMenuItem.DropDownItems.Add(this.childItemToolStripMenuItem);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        public System.Windows.Forms.ToolStripMenuItem masterToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createPOSToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem settlementCodeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createSeriesToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createGroupToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createCategoryToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createItemToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createUOMToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem createSupplierToolStripMenuItem;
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
        private System.Windows.Forms.ToolStripMenuItem discountMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem locationMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dayBookTransactionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashCreditSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleRegisterTaxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salePersonSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem discountRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taxCollectionReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saleRegisterTimeWiseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cashierCollectionSummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dailyCancelledBillToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billOperationReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billModifyReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem categorySaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem groupReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brandGroupReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem brandSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerWiseSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billWiseMarginReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billWiseLotMarginReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerLedgerReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerAmountReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockLedgerReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quantityOnHandReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseSupplierReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemWisePurchaseReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receiptIssueSummaryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockItemCheckReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockStatusPurchaseReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem physicalStockReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockRegisterReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dayStockReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockStatusOnDateReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salePurchaseConsolidateReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transactionChecklistReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transactionRegisterReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem belowReorderReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockWithSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supplierWiseItemReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockStatusSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salePurchaseTaxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemUtilizationReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerGCReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemQuantityReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vatSatTaxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importExportItemsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importExportSuppliersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importExportEmployeesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whatsAppInitializationToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemSaleReturnReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem childItemHistoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem productGroupSaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hsnSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerWiseSetSaleReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem otherReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dailyGroupWiseItemReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockReportCriteriaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemWiseLedgerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseEntryReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem itemPurchaseReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wastageReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseOrderReportToolStripMenuItem;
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
        private System.Windows.Forms.ToolStripMenuItem childItemToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem pointDiscountToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem arSettlementToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem employeeAttendanceToolStripMenuItem;
    }
}
