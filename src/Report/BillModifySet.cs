// Members of the generated typed DataSet that BillModifySet.Designer.cs uses but does not hold:
// the column fields, the table's constructor and events, and the row-change event class.
namespace POS.Report {
    
    
    public partial class BillModifySet {
        
        /// <summary>
        /// The set's only table. The constructor creates it and adds it to Tables, so DataTable1
        /// returns that instance from then on.
        /// </summary>
        private DataTable1DataTable tableDataTable1;
        
        /// <summary>
        /// TableName is "DataTable1", so code or reports that look the table up in Tables by name
        /// find this instance.
        /// </summary>
        public BillModifySet() {
            this.DataSetName = "BillModifySet";
            this.tableDataTable1 = new DataTable1DataTable();
            // Adding to base.Tables makes the table part of the set, so the set's own operations,
            // such as Clear or WriteXml, include it.
            base.Tables.Add(this.tableDataTable1);
        }
        
        /// <summary>
        /// Returns the instance already held in Tables; it never creates a table.
        /// </summary>
        public DataTable1DataTable DataTable1 {
            get {
                return this.tableDataTable1;
            }
        }
        
        /// <summary>
        /// One signature serves all four row events of DataTable1DataTable; the argument carries
        /// the row and the DataRowAction.
        /// </summary>
        public delegate void DataTable1RowChangeEventHandler(object sender, DataTable1RowChangeEvent e);
        
        public partial class DataTable1DataTable {
            
            /// <summary>
            /// The Column properties return these fields as they are, without a lookup by name in
            /// Columns. Column order in the table follows the order in which columns are added to
            /// Columns, not the order in which these fields are declared.
            /// </summary>
            private global::System.Data.DataColumn columnBill_No;
            private global::System.Data.DataColumn columnItem_Code;
            private global::System.Data.DataColumn columnItem_Description;
            private global::System.Data.DataColumn columnQuantity;
            private global::System.Data.DataColumn columnSubTotal;
            private global::System.Data.DataColumn columnDiscount_Percentage;
            private global::System.Data.DataColumn columnRate;
            private global::System.Data.DataColumn columnVAT_Percentage;
            private global::System.Data.DataColumn columnDiscount;
            private global::System.Data.DataColumn columnItem_Rate;
            private global::System.Data.DataColumn columnVAT;
            private global::System.Data.DataColumn columnTaxable_Amt;
            private global::System.Data.DataColumn columnNonTax_Amt;
            private global::System.Data.DataColumn columnPOS_Code;
            private global::System.Data.DataColumn columnTax_Code;
            private global::System.Data.DataColumn columnCust_Code;
            private global::System.Data.DataColumn columnVT;
            private global::System.Data.DataColumn columnVT_Value;
            private global::System.Data.DataColumn columnST;
            private global::System.Data.DataColumn columnST_Value;
            private global::System.Data.DataColumn columnMRP;
            private global::System.Data.DataColumn columnITYPE;
            private global::System.Data.DataColumn columnCessPer;
            private global::System.Data.DataColumn columnCessAmt;
            /// <summary>
            /// The fields keep the exact spelling of their column names. A column renamed in the
            /// schema needs its field and its Column property renamed with it, or code written
            /// against the old name stops compiling.
            /// </summary>
            private global::System.Data.DataColumn columnBPBILLNO;
            private global::System.Data.DataColumn columnBPSUBTOT;
            private global::System.Data.DataColumn columnAmount;
            private global::System.Data.DataColumn columnBPVAT;
            private global::System.Data.DataColumn columnBPDISCOUNT;
            private global::System.Data.DataColumn columnBPPOSCODE;
            private global::System.Data.DataColumn columnDate;
            private global::System.Data.DataColumn columnBPTAXAMT;
            private global::System.Data.DataColumn columnBPNONTAX;
            private global::System.Data.DataColumn columnRoundOff;
            private global::System.Data.DataColumn columnBill_Status;
            private global::System.Data.DataColumn columnSett_Mode;
            private global::System.Data.DataColumn columnSale_Person;
            private global::System.Data.DataColumn columnBillModify_Person;
            private global::System.Data.DataColumn columnBilling_Time;
            private global::System.Data.DataColumn columnBillModify_Time;
            private global::System.Data.DataColumn columnBillModify_Date;
            private global::System.Data.DataColumn columnBillCancel_Date;
            private global::System.Data.DataColumn columnBPCCODE;
            private global::System.Data.DataColumn columnBPVTVAL;
            private global::System.Data.DataColumn columnBPSTVAL;
            private global::System.Data.DataColumn columnRound_Value;
            private global::System.Data.DataColumn columnBMICODE;
            private global::System.Data.DataColumn columnBMIDESC;
            private global::System.Data.DataColumn columnBMQTY;
            private global::System.Data.DataColumn columnBMSTOTAL;
            private global::System.Data.DataColumn columnBPDISCPERC;
            private global::System.Data.DataColumn columnBMRATE;
            private global::System.Data.DataColumn columnBMVATPERC;
            private global::System.Data.DataColumn columnBMDISC;
            private global::System.Data.DataColumn columnBMVAT;
            private global::System.Data.DataColumn columnBMTAXAMT;
            private global::System.Data.DataColumn columnBMNONTAXAMT;
            private global::System.Data.DataColumn columnBMPOSCODE;
            private global::System.Data.DataColumn columnBMTAXCODE;
            private global::System.Data.DataColumn columnBMIRATE;
            private global::System.Data.DataColumn columnBMVT;
            private global::System.Data.DataColumn columnBMVTVAL;
            private global::System.Data.DataColumn columnBMST;
            private global::System.Data.DataColumn columnBMSTVAL;
            private global::System.Data.DataColumn columnBMCESSPER;
            private global::System.Data.DataColumn columnBMCESSAMT;
            private global::System.Data.DataColumn columnBMPBILLNO;
            private global::System.Data.DataColumn columnBMPSTOTAL;
            private global::System.Data.DataColumn columnBMPAMOUNT;
            private global::System.Data.DataColumn columnBMPDISC;
            private global::System.Data.DataColumn columnBMPVAT;
            private global::System.Data.DataColumn columnBMPPOSCODE;
            private global::System.Data.DataColumn columnBMPDATE;
            /// <summary>
            /// BPModifyDate differs from BMPBMDATE and BillModify_Date only by name. The table
            /// keeps each as a separate column, and each can hold its own value.
            /// </summary>
            private global::System.Data.DataColumn columnBPModifyDate;
            private global::System.Data.DataColumn columnBMPTAXAMT;
            private global::System.Data.DataColumn columnBMPNONTAXAMT;
            private global::System.Data.DataColumn columnBMPBILLSTATUS;
            private global::System.Data.DataColumn columnBMPSETTMODE;
            private global::System.Data.DataColumn columnBMPSALEPERSON;
            private global::System.Data.DataColumn columnBMPBMPEROSN;
            private global::System.Data.DataColumn columnBMPBILLTIME;
            private global::System.Data.DataColumn columnBMPBMTIME;
            private global::System.Data.DataColumn columnBMPBMDATE;
            private global::System.Data.DataColumn columnBMPCCODE;
            private global::System.Data.DataColumn columnBMPVTVAL;
            private global::System.Data.DataColumn columnBMPSTVAL;
            private global::System.Data.DataColumn columnBMPRNDVAL;
            private global::System.Data.DataColumn columnBMVoucher;
            private global::System.Data.DataColumn columnBPMVoucher;
            private global::System.Data.DataColumn columnBMMRP;
            /// <summary>
            /// NetAmount and BMNETAMT are separate columns. A report that totals one of them does
            /// not see values stored in the other.
            /// </summary>
            private global::System.Data.DataColumn columnNetAmount;
            private global::System.Data.DataColumn columnTRDDISCPER;
            private global::System.Data.DataColumn columnTRDDISCAMT;
            private global::System.Data.DataColumn columnBMNETAMT;
            private global::System.Data.DataColumn columnBMTRDDISCPER;
            private global::System.Data.DataColumn columnBMTRDDISCAMT;
            private global::System.Data.DataColumn columnSpecial_DiscAmt;
            private global::System.Data.DataColumn columnBMPSPDISCAMT;
            
            /// <summary>
            /// TableName is set before initialization, so the table has its name while the schema
            /// is built. BeginInit and EndInit bracket InitClass so the table stays in
            /// initialization mode until InitClass returns.
            /// </summary>
            public DataTable1DataTable() {
                this.TableName = "DataTable1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Returns the stored field. A rename done only through Columns goes unnoticed here,
            /// because the field still points at the same column object.
            /// </summary>
            public global::System.Data.DataColumn Bill_NoColumn {
                get {
                    return this.columnBill_No;
                }
            }
            
            public global::System.Data.DataColumn Item_CodeColumn {
                get {
                    return this.columnItem_Code;
                }
            }
            
            /// <summary>
            /// These are field-like events, so only code inside DataTable1DataTable can raise them.
            /// The base DataTable events such as RowChanging and RowChanged are separate, and
            /// subscribing to one does not subscribe to the other.
            /// </summary>
            public event DataTable1RowChangeEventHandler DataTable1RowChanging;
            
            public event DataTable1RowChangeEventHandler DataTable1RowChanged;
            
            public event DataTable1RowChangeEventHandler DataTable1RowDeleting;
            
            public event DataTable1RowChangeEventHandler DataTable1RowDeleted;
        }
        
        /// <summary>
        /// Event arguments for the four typed row events. The row and the action are fixed when the
        /// object is built and can only be read afterwards.
        /// </summary>
        public class DataTable1RowChangeEvent : global::System.EventArgs {
            
            private DataTable1Row eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// The arguments are not checked; a null row is stored and handed back by Row as is.
            /// </summary>
            public DataTable1RowChangeEvent(DataTable1Row row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public DataTable1Row Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// For example, a row just added to the table would be reported with DataRowAction.Add.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
