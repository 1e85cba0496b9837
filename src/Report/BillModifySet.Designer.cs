namespace POS.Report {
    
    
    public partial class BillModifySet : global::System.Data.DataSet {
        
        public partial class DataTable1DataTable : global::System.Data.TypedTableBase<DataTable1Row> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            private void InitClass() {
                this.columnBill_No = new global::System.Data.DataColumn("Bill_No", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_No);
                this.columnItem_Code = new global::System.Data.DataColumn("Item_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Code);
                this.columnItem_Description = new global::System.Data.DataColumn("Item_Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Description);
                this.columnQuantity = new global::System.Data.DataColumn("Quantity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnSubTotal = new global::System.Data.DataColumn("SubTotal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubTotal);
                this.columnDiscount_Percentage = new global::System.Data.DataColumn("Discount_Percentage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscount_Percentage);
                this.columnRate = new global::System.Data.DataColumn("Rate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRate);
                this.columnVAT_Percentage = new global::System.Data.DataColumn("VAT_Percentage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAT_Percentage);
                this.columnDiscount = new global::System.Data.DataColumn("Discount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscount);
                this.columnItem_Rate = new global::System.Data.DataColumn("Item_Rate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Rate);
                this.columnVAT = new global::System.Data.DataColumn("VAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAT);
                this.columnTaxable_Amt = new global::System.Data.DataColumn("Taxable_Amt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxable_Amt);
                this.columnNonTax_Amt = new global::System.Data.DataColumn("NonTax_Amt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNonTax_Amt);
                this.columnPOS_Code = new global::System.Data.DataColumn("POS_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPOS_Code);
                this.columnTax_Code = new global::System.Data.DataColumn("Tax_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTax_Code);
                this.columnCust_Code = new global::System.Data.DataColumn("Cust_Code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCust_Code);
                this.columnVT = new global::System.Data.DataColumn("VT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVT);
                this.columnVT_Value = new global::System.Data.DataColumn("VT_Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVT_Value);
                this.columnST = new global::System.Data.DataColumn("ST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnST);
                this.columnST_Value = new global::System.Data.DataColumn("ST_Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnST_Value);
                this.columnMRP = new global::System.Data.DataColumn("MRP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMRP);
                this.columnITYPE = new global::System.Data.DataColumn("ITYPE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnITYPE);
                this.columnCessPer = new global::System.Data.DataColumn("CessPer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCessPer);
                this.columnCessAmt = new global::System.Data.DataColumn("CessAmt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCessAmt);
                this.columnBPBILLNO = new global::System.Data.DataColumn("BPBILLNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPBILLNO);
                this.columnBPSUBTOT = new global::System.Data.DataColumn("BPSUBTOT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPSUBTOT);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnBPVAT = new global::System.Data.DataColumn("BPVAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPVAT);
                this.columnBPDISCOUNT = new global::System.Data.DataColumn("BPDISCOUNT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPDISCOUNT);
                this.columnBPPOSCODE = new global::System.Data.DataColumn("BPPOSCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPPOSCODE);
                this.columnDate = new global::System.Data.DataColumn("Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate);
                this.columnBPTAXAMT = new global::System.Data.DataColumn("BPTAXAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPTAXAMT);
                this.columnBPNONTAX = new global::System.Data.DataColumn("BPNONTAX", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPNONTAX);
                this.columnRoundOff = new global::System.Data.DataColumn("RoundOff", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoundOff);
                this.columnBill_Status = new global::System.Data.DataColumn("Bill_Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBill_Status);
                this.columnSett_Mode = new global::System.Data.DataColumn("Sett_Mode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSett_Mode);
                this.columnSale_Person = new global::System.Data.DataColumn("Sale_Person", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSale_Person);
                this.columnBillModify_Person = new global::System.Data.DataColumn("BillModify_Person", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillModify_Person);
                this.columnBilling_Time = new global::System.Data.DataColumn("Billing_Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBilling_Time);
                this.columnBillModify_Time = new global::System.Data.DataColumn("BillModify_Time", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillModify_Time);
                this.columnBillModify_Date = new global::System.Data.DataColumn("BillModify_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillModify_Date);
                this.columnBillCancel_Date = new global::System.Data.DataColumn("BillCancel_Date", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillCancel_Date);
                this.columnBPCCODE = new global::System.Data.DataColumn("BPCCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPCCODE);
                this.columnBPVTVAL = new global::System.Data.DataColumn("BPVTVAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPVTVAL);
                this.columnBPSTVAL = new global::System.Data.DataColumn("BPSTVAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPSTVAL);
                this.columnRound_Value = new global::System.Data.DataColumn("Round_Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRound_Value);
                this.columnBMICODE = new global::System.Data.DataColumn("BMICODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMICODE);
                this.columnBMIDESC = new global::System.Data.DataColumn("BMIDESC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMIDESC);
                this.columnBMQTY = new global::System.Data.DataColumn("BMQTY", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMQTY);
                this.columnBMSTOTAL = new global::System.Data.DataColumn("BMSTOTAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMSTOTAL);
                this.columnBPDISCPERC = new global::System.Data.DataColumn("BPDISCPERC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPDISCPERC);
                this.columnBMRATE = new global::System.Data.DataColumn("BMRATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMRATE);
                this.columnBMVATPERC = new global::System.Data.DataColumn("BMVATPERC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMVATPERC);
                this.columnBMDISC = new global::System.Data.DataColumn("BMDISC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMDISC);
                this.columnBMVAT = new global::System.Data.DataColumn("BMVAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMVAT);
                this.columnBMTAXAMT = new global::System.Data.DataColumn("BMTAXAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMTAXAMT);
                this.columnBMNONTAXAMT = new global::System.Data.DataColumn("BMNONTAXAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMNONTAXAMT);
                this.columnBMPOSCODE = new global::System.Data.DataColumn("BMPOSCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPOSCODE);
                this.columnBMTAXCODE = new global::System.Data.DataColumn("BMTAXCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMTAXCODE);
                this.columnBMIRATE = new global::System.Data.DataColumn("BMIRATE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMIRATE);
                this.columnBMVT = new global::System.Data.DataColumn("BMVT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMVT);
                this.columnBMVTVAL = new global::System.Data.DataColumn("BMVTVAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMVTVAL);
                this.columnBMST = new global::System.Data.DataColumn("BMST", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMST);
                this.columnBMSTVAL = new global::System.Data.DataColumn("BMSTVAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMSTVAL);
                this.columnBMCESSPER = new global::System.Data.DataColumn("BMCESSPER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMCESSPER);
                this.columnBMCESSAMT = new global::System.Data.DataColumn("BMCESSAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMCESSAMT);
                this.columnBMPBILLNO = new global::System.Data.DataColumn("BMPBILLNO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPBILLNO);
                this.columnBMPSTOTAL = new global::System.Data.DataColumn("BMPSTOTAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPSTOTAL);
                this.columnBMPAMOUNT = new global::System.Data.DataColumn("BMPAMOUNT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPAMOUNT);
                this.columnBMPDISC = new global::System.Data.DataColumn("BMPDISC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPDISC);
                this.columnBMPVAT = new global::System.Data.DataColumn("BMPVAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPVAT);
                this.columnBMPPOSCODE = new global::System.Data.DataColumn("BMPPOSCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPPOSCODE);
                this.columnBMPDATE = new global::System.Data.DataColumn("BMPDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPDATE);
                this.columnBPModifyDate = new global::System.Data.DataColumn("BPModifyDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPModifyDate);
                this.columnBMPTAXAMT = new global::System.Data.DataColumn("BMPTAXAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPTAXAMT);
                this.columnBMPNONTAXAMT = new global::System.Data.DataColumn("BMPNONTAXAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPNONTAXAMT);
                this.columnBMPBILLSTATUS = new global::System.Data.DataColumn("BMPBILLSTATUS", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPBILLSTATUS);
                this.columnBMPSETTMODE = new global::System.Data.DataColumn("BMPSETTMODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPSETTMODE);
                this.columnBMPSALEPERSON = new global::System.Data.DataColumn("BMPSALEPERSON", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPSALEPERSON);
                this.columnBMPBMPEROSN = new global::System.Data.DataColumn("BMPBMPEROSN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPBMPEROSN);
                this.columnBMPBILLTIME = new global::System.Data.DataColumn("BMPBILLTIME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPBILLTIME);
                this.columnBMPBMTIME = new global::System.Data.DataColumn("BMPBMTIME", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPBMTIME);
                this.columnBMPBMDATE = new global::System.Data.DataColumn("BMPBMDATE", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPBMDATE);
                this.columnBMPCCODE = new global::System.Data.DataColumn("BMPCCODE", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPCCODE);
                this.columnBMPVTVAL = new global::System.Data.DataColumn("BMPVTVAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPVTVAL);
                this.columnBMPSTVAL = new global::System.Data.DataColumn("BMPSTVAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPSTVAL);
                this.columnBMPRNDVAL = new global::System.Data.DataColumn("BMPRNDVAL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPRNDVAL);
                this.columnBMVoucher = new global::System.Data.DataColumn("BMVoucher", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMVoucher);
                this.columnBPMVoucher = new global::System.Data.DataColumn("BPMVoucher", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBPMVoucher);
                this.columnBMMRP = new global::System.Data.DataColumn("BMMRP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMMRP);
                this.columnNetAmount = new global::System.Data.DataColumn("NetAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetAmount);
                this.columnTRDDISCPER = new global::System.Data.DataColumn("TRDDISCPER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRDDISCPER);
                this.columnTRDDISCAMT = new global::System.Data.DataColumn("TRDDISCAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTRDDISCAMT);
                this.columnBMNETAMT = new global::System.Data.DataColumn("BMNETAMT", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMNETAMT);
                this.columnBMTRDDISCPER = new global::System.Data.DataColumn("BMTRDDISCPER", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMTRDDISCPER);
                this.columnBMTRDDISCAMT = new global::System.Data.DataColumn("BMTRDDISCAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMTRDDISCAMT);
                this.columnSpecial_DiscAmt = new global::System.Data.DataColumn("Special_DiscAmt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpecial_DiscAmt);
                this.columnBMPSPDISCAMT = new global::System.Data.DataColumn("BMPSPDISCAMT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMPSPDISCAMT);
                this.columnBill_No.MaxLength = 20;
                this.columnItem_Code.MaxLength = 22;
                this.columnItem_Description.MaxLength = 150;
                this.columnQuantity.MaxLength = 10;
                this.columnSubTotal.MaxLength = 15;
                this.columnDiscount_Percentage.MaxLength = 10;
                this.columnRate.MaxLength = 10;
                this.columnVAT_Percentage.MaxLength = 10;
                this.columnDiscount.MaxLength = 12;
                this.columnItem_Rate.MaxLength = 15;
                this.columnVAT.MaxLength = 12;
                this.columnTaxable_Amt.MaxLength = 15;
                this.columnNonTax_Amt.MaxLength = 15;
                this.columnPOS_Code.MaxLength = 15;
                this.columnTax_Code.MaxLength = 10;
                this.columnCust_Code.MaxLength = 20;
                this.columnVT.MaxLength = 15;
                this.columnVT_Value.MaxLength = 20;
                this.columnST.MaxLength = 15;
                this.columnST_Value.MaxLength = 20;
                this.columnMRP.MaxLength = 20;
                this.columnITYPE.MaxLength = 10;
                this.columnCessPer.MaxLength = 15;
                this.columnCessAmt.MaxLength = 20;
                this.columnBPBILLNO.MaxLength = 20;
                this.columnBPSUBTOT.MaxLength = 20;
                this.columnAmount.MaxLength = 20;
                this.columnBPVAT.MaxLength = 10;
                this.columnBPDISCOUNT.MaxLength = 10;
                this.columnBPPOSCODE.MaxLength = 15;
                this.columnBPTAXAMT.MaxLength = 15;
                this.columnBPNONTAX.MaxLength = 15;
                this.columnRoundOff.MaxLength = 15;
                this.columnBill_Status.MaxLength = 10;
                this.columnSett_Mode.MaxLength = 25;
                this.columnSale_Person.MaxLength = 80;
                this.columnBillModify_Person.MaxLength = 80;
                this.columnBilling_Time.MaxLength = 10;
                this.columnBillModify_Time.MaxLength = 10;
                this.columnBPCCODE.MaxLength = 20;
                this.columnBPVTVAL.MaxLength = 20;
                this.columnBPSTVAL.MaxLength = 20;
                this.columnRound_Value.MaxLength = 15;
                this.columnBMICODE.MaxLength = 15;
                this.columnBMIDESC.MaxLength = 150;
                this.columnBMQTY.MaxLength = 10;
                this.columnBMSTOTAL.MaxLength = 15;
                this.columnBPDISCPERC.MaxLength = 10;
                this.columnBMRATE.MaxLength = 10;
                this.columnBMVATPERC.MaxLength = 10;
                this.columnBMDISC.MaxLength = 12;
                this.columnBMVAT.MaxLength = 12;
                this.columnBMTAXAMT.MaxLength = 15;
                this.columnBMNONTAXAMT.MaxLength = 15;
                this.columnBMPOSCODE.MaxLength = 15;
                this.columnBMTAXCODE.MaxLength = 10;
                this.columnBMIRATE.MaxLength = 15;
                this.columnBMVT.MaxLength = 15;
                this.columnBMVTVAL.MaxLength = 20;
                this.columnBMST.MaxLength = 15;
                this.columnBMSTVAL.MaxLength = 20;
                this.columnBMCESSPER.MaxLength = 15;
                this.columnBMCESSAMT.MaxLength = 20;
                this.columnBMPBILLNO.MaxLength = 25;
                this.columnBMPSTOTAL.MaxLength = 20;
                this.columnBMPAMOUNT.MaxLength = 20;
                this.columnBMPDISC.MaxLength = 10;
                this.columnBMPVAT.MaxLength = 10;
                this.columnBMPPOSCODE.MaxLength = 15;
                this.columnBMPTAXAMT.MaxLength = 15;
                this.columnBMPNONTAXAMT.MaxLength = 15;
                this.columnBMPBILLSTATUS.MaxLength = 10;
                this.columnBMPSETTMODE.MaxLength = 25;
                this.columnBMPSALEPERSON.MaxLength = 80;
                this.columnBMPBMPEROSN.MaxLength = 80;
                this.columnBMPBILLTIME.MaxLength = 10;
                this.columnBMPBMTIME.MaxLength = 10;
                this.columnBMPCCODE.MaxLength = 20;
                this.columnBMPVTVAL.MaxLength = 20;
                this.columnBMPSTVAL.MaxLength = 20;
                this.columnBMPRNDVAL.MaxLength = 15;
                this.columnBMVoucher.MaxLength = 15;
                this.columnBPMVoucher.MaxLength = 15;
                this.columnBMMRP.MaxLength = 20;
                this.columnTRDDISCPER.MaxLength = 20;
                this.columnTRDDISCAMT.MaxLength = 20;
                this.columnBMTRDDISCPER.MaxLength = 20;
                this.columnBMTRDDISCAMT.MaxLength = 20;
                this.columnSpecial_DiscAmt.MaxLength = 20;
                this.columnBMPSPDISCAMT.MaxLength = 20;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public DataTable1Row NewDataTable1Row() {
                return ((DataTable1Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DataTable1Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(DataTable1Row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DataTable1RowChanged != null)) {
                    this.DataTable1RowChanged(this, new DataTable1RowChangeEvent(((DataTable1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DataTable1RowChanging != null)) {
                    this.DataTable1RowChanging(this, new DataTable1RowChangeEvent(((DataTable1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DataTable1RowDeleted != null)) {
                    this.DataTable1RowDeleted(this, new DataTable1RowChangeEvent(((DataTable1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DataTable1RowDeleting != null)) {
                    this.DataTable1RowDeleting(this, new DataTable1RowChangeEvent(((DataTable1Row)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public void RemoveDataTable1Row(DataTable1Row row) {
                this.Rows.Remove(row);
            }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                BillModifySet ds = new BillModifySet();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "DataTable1DataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            global::System.Xml.Schema.XmlSchema schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DataTable1Row : global::System.Data.DataRow {
            
            private DataTable1DataTable tableDataTable1;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            internal DataTable1Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableDataTable1 = ((DataTable1DataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public string Bill_No {
                get {
                    try {
                        return ((string)(this[this.tableDataTable1.Bill_NoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Bill_No\' in table \'DataTable1\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTable1.Bill_NoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
            public string Item_Code {
                get {
                    try {
                        return ((string)(this[this.tableDataTable1.Item_CodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Item_Code\' in table \'DataTable1\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDataTable1.Item_CodeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
