-- Database schema of the POS program (T-SQL), applied to a fresh company database after
-- CreateCompany has made it: the file is split on GO lines and each batch is run through
-- System.Data.SqlClient. Tables: every table the code in src/ reads or writes, with the columns
-- its SQL names and the types its parameters and readers imply. AUTO_Drive, AUTO_City, AUTO_State
-- and AUTO_Connection (with the cities, states, connection and drive) are created by
-- CreateCompany.CREATETABLES, which then runs this file; start.sh (db/setup.csx) and the tests
-- make their company databases through it too, so they are not repeated here.
-- No rows: the tables start empty (no licence, enrolment or expiry row anywhere).
-- Stored procedures (after the tables) use only the subset the SQL Server stand-in runs:
-- DECLARE, SET, SELECT @v =, IF/ELSE, IF EXISTS, WHILE, BEGIN/END, RETURN, plain DML.

CREATE TABLE APOS_ActiveFeature (
    Module_Name nvarchar(200),
    Active nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_AllHeader (
    Firm nvarchar(120),
    POS_Code nvarchar(200),
    Report_Header nvarchar(200)
)
GO

CREATE TABLE APOS_ARAttributes (
    Active nvarchar(200),
    Attributes nvarchar(200),
    Firm nvarchar(120),
    POS_Code nvarchar(200)
)
GO

CREATE TABLE APOS_AR_CustSettlement (
    AR_ReceiptNo nvarchar(200),
    PInvoiceNo nvarchar(200),
    Cust_Code nvarchar(200),
    Cust_Name nvarchar(200),
    Settlement_Mode nvarchar(200),
    Received_Date datetime,
    Cash_Amt decimal(18,2),
    CrCard_Amt decimal(18,2),
    Cheque_Amt decimal(18,2),
    Credit_Amt decimal(18,2),
    Transfer_Amt decimal(18,2),
    ACR decimal(18,2),
    Member_Credit nvarchar(200),
    MemParty_Credit nvarchar(200),
    Staff_Credit nvarchar(200),
    Paid_Coupon decimal(18,2),
    Loyality_Card decimal(18,2),
    Wallet decimal(18,2),
    Offer nvarchar(200),
    vat decimal(18,2),
    Round_Value decimal(18,2),
    Type nvarchar(200),
    dr decimal(18,2),
    Cr decimal(18,2),
    ReconStatus nvarchar(200),
    Status nvarchar(200),
    POS_Code nvarchar(200),
    Location nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120),
    Cheque_No nvarchar(200)
)
GO

CREATE TABLE APOS_Attributes (
    Attributes nvarchar(200),
    Active nvarchar(200),
    Machine_Name nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_Billing (
    S_No nvarchar(200),
    Bill_No nvarchar(200),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    Quantity decimal(18,3),
    SubTotal decimal(18,2),
    Discount_Percentage decimal(18,2),
    Rate decimal(18,2),
    VAT_Percentage decimal(18,2),
    discount decimal(18,2),
    vat decimal(18,2),
    Taxable_Amt decimal(18,2),
    NonTax_Amt decimal(18,2),
    NetAmount decimal(18,2),
    POS_Code nvarchar(200),
    Date datetime,
    Bill_Status nvarchar(200),
    Location nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120),
    actqty decimal(18,3),
    Cust_Code nvarchar(200),
    FreeWith nvarchar(200),
    Group_Name nvarchar(200),
    Item_Rate decimal(18,2),
    MRP decimal(18,2),
    RoundOff nvarchar(200),
    ST nvarchar(200),
    ST_Value decimal(18,2),
    Tax_Code nvarchar(200),
    Type nvarchar(200),
    VT nvarchar(200),
    VT_Value decimal(18,2),
    BTYPE nvarchar(200),
    CessAmt decimal(18,2),
    CessPer decimal(18,2),
    HSN nvarchar(200),
    ICDIC nvarchar(200),
    ITYPE nvarchar(200),
    MUOM nvarchar(200),
    Other_Tax decimal(18,2),
    Sales_Tax decimal(18,2),
    Sett_Type nvarchar(200),
    SUOM nvarchar(200),
    TRDDISCAMT decimal(18,2),
    TRDDISCPER decimal(18,2),
    UC nvarchar(200),
    UnitType nvarchar(200)
)
GO

CREATE TABLE APOS_BillPrint (
    Bill_No nvarchar(200),
    SubTotal decimal(18,2),
    Amount decimal(18,2),
    discount decimal(18,2),
    vat decimal(18,2),
    POS_Code nvarchar(200),
    Date datetime,
    Taxable_Amt decimal(18,2),
    NonTax_Amt decimal(18,2),
    Sett_Mode nvarchar(200),
    Mul_SettMode nvarchar(200),
    Cash decimal(18,2),
    Credit_Card decimal(18,2),
    cheque decimal(18,2),
    Cust_Credit decimal(18,2),
    Transfer_Amt decimal(18,2),
    Sett_Type nvarchar(200),
    Sett_Date datetime,
    Sett_BillAmt decimal(18,2),
    Bill_Status nvarchar(200),
    Sale_Person nvarchar(200),
    Location nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120),
    ACR decimal(18,2),
    Bal_Amt decimal(18,2),
    Billing_Time nvarchar(200),
    Card_No nvarchar(200),
    CBank_Name nvarchar(200),
    Cheque_No nvarchar(200),
    Cust_Code nvarchar(200),
    Loyality_Card decimal(18,2),
    Paid_Coupon decimal(18,2),
    Point decimal(18,2),
    Point_Discount decimal(18,2),
    Remark nvarchar(200),
    TBank_Name nvarchar(200),
    Tender_Amt decimal(18,2),
    typeset nvarchar(200),
    Voucher_No nvarchar(200),
    BarCodeBill nvarchar(200),
    BCALAVG decimal(18,2),
    BCALRTOQ decimal(18,2),
    BillCancel_Date datetime,
    BillModify_Date datetime,
    BillModify_Person nvarchar(200),
    BillModify_Time nvarchar(200),
    CD nvarchar(200),
    Class_Name nvarchar(200),
    Freight decimal(18,2),
    GPAY decimal(18,2),
    Offer decimal(18,2),
    Other_Tax decimal(18,2),
    PAYTM decimal(18,2),
    PHONEPE decimal(18,2),
    PointAmt_Discount decimal(18,2),
    Round_Value decimal(18,2),
    RoundOff nvarchar(200),
    Sales_Tax decimal(18,2),
    Section_Name nvarchar(200),
    Special_DiscAmt decimal(18,2),
    ST_Value decimal(18,2),
    UPI decimal(18,2),
    VT_Value decimal(18,2),
    Wallet decimal(18,2)
)
GO

CREATE TABLE APOS_BillSetDetails (
    SetBillNo nvarchar(200),
    SetBillStatus nvarchar(200),
    SetFirm nvarchar(200),
    SetLocation nvarchar(200),
    SetPOSCode nvarchar(200),
    SetSession nvarchar(200)
)
GO

CREATE TABLE APOS_Brand (
    Brand_Description nvarchar(200)
)
GO

CREATE TABLE APOS_ChangeTaxStructure (
    Effect_Date datetime,
    Group_Code nvarchar(200),
    New_TaxStruc nvarchar(200),
    Old_TaxStruc nvarchar(200),
    POS_Code nvarchar(200),
    Status nvarchar(200)
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE APOS_ChooseState (
    State nvarchar(50),
    StateCode varchar(7),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_CustBill (
    POS_Code nvarchar(200),
    Bill_No nvarchar(200),
    Cust_Code nvarchar(200),
    Cust_Name nvarchar(200),
    Address nvarchar(200),
    EmailId nvarchar(200),
    Mobile_No nvarchar(200),
    Credit_Limit decimal(18,2),
    LO_Date datetime,
    Comments nvarchar(200),
    Location nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_Customer (
    Cust_Code nvarchar(200),
    Cust_Source nvarchar(200),
    title nvarchar(200),
    Cust_Name nvarchar(200),
    Cust_FName nvarchar(200),
    Cust_AdmNo nvarchar(200),
    Cust_School nvarchar(200),
    Cust_Class nvarchar(200),
    Cust_Section nvarchar(200),
    Cust_Address nvarchar(200),
    Cust_Locality nvarchar(200),
    Cust_City nvarchar(200),
    Cust_State nvarchar(200),
    Cust_StateCode nvarchar(200),
    Cust_Country nvarchar(200),
    Cust_PhoneNo nvarchar(200),
    Cust_MobileNo nvarchar(200),
    Cust_Route nvarchar(200),
    Cust_EmailId nvarchar(200),
    Cust_Identifier nvarchar(200),
    Cust_DOB datetime,
    Cust_Gender nvarchar(200),
    Marital_Status nvarchar(200),
    Cust_SpouseName nvarchar(200),
    Cust_SpouseDOB datetime,
    Cust_MarriageDate datetime,
    Cust_Image image,
    Cust_CreditRating nvarchar(200),
    Cust_InfoDate datetime,
    Cust_LoyalityEffDate datetime,
    Cust_Credit nvarchar(200),
    Cust_RateCard nvarchar(200),
    Cust_Like nvarchar(200),
    Cust_Dislike nvarchar(200),
    Vehical_Type nvarchar(200),
    Vehical_No nvarchar(200),
    Cust_Company nvarchar(200),
    Cust_Designation nvarchar(200),
    Cust_Profession nvarchar(200),
    Cust_Education nvarchar(200),
    FamilyMember nvarchar(200),
    LifeStyle nvarchar(200),
    Personality nvarchar(200),
    Cust_PANNo nvarchar(200),
    Cust_Remark nvarchar(200),
    Cust_Comment nvarchar(200),
    Loyality_Code nvarchar(200),
    POS_Code nvarchar(200),
    Value decimal(18,2),
    Point decimal(18,2),
    Previous_Value nvarchar(200),
    Member_Type nvarchar(200),
    Cust_TINNO nvarchar(200),
    Cust_GRT nvarchar(200),
    Cust_CT nvarchar(200),
    Cust_DOBTYPE nvarchar(200),
    Cust_StateType nvarchar(200),
    Cust_AADHAR nvarchar(200),
    DefCust nvarchar(200),
    CMID nvarchar(200),
    Cust_Status nvarchar(200),
    Cust_PinCode nvarchar(200),
    PreviousPoint nvarchar(200)
)
GO

CREATE TABLE APOS_CustomerLevel (
    Member_Type nvarchar(200),
    Amount decimal(18,2)
)
GO

CREATE TABLE APOS_Customer_Credit (
    Customer_Code nvarchar(200),
    Type nvarchar(200),
    Description nvarchar(200),
    Credit_Limit decimal(18,2),
    Status bit,
    POS_Code nvarchar(200)
)
GO

CREATE TABLE APOS_Customer_Disc (
    Customer_Code nvarchar(200),
    Group_Code nvarchar(200),
    discount decimal(18,2),
    Discount_Valid datetime,
    Valid_To datetime,
    Active nvarchar(200),
    TaxActive nvarchar(200),
    TaxCode nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_CustOrder (
    Order_No nvarchar(200),
    Cust_Name nvarchar(200),
    Address nvarchar(200),
    Mobile_No nvarchar(200),
    OB_Date datetime,
    OB_Time nvarchar(200),
    OD_Date datetime,
    OD_Time nvarchar(200),
    POS_Code nvarchar(200)
)
GO

CREATE TABLE APOS_DayBook_CashHand (
    CashIn_Hand decimal(18,2),
    Date datetime,
    Firm nvarchar(120),
    Location nvarchar(200),
    POS_Code nvarchar(200),
    Session nvarchar(12)
)
GO

CREATE TABLE APOS_DayBook_Management (
    Date datetime,
    POS_Code nvarchar(200),
    DayBook_Type nvarchar(200),
    Reference_No nvarchar(200),
    Settlement_Mode nvarchar(200),
    DayBook_Head nvarchar(200),
    Cash decimal(18,2),
    CBCard decimal(18,2),
    cheque decimal(18,2),
    credit decimal(18,2),
    Transfer_Amt decimal(18,2),
    ACR decimal(18,2),
    Loyalty_Card decimal(18,2),
    Wallet decimal(18,2),
    Paid_Coupon decimal(18,2),
    paytm decimal(18,2),
    gpay decimal(18,2),
    phonepe decimal(18,2),
    upi decimal(18,2),
    Amount decimal(18,2),
    Pay_Amount decimal(18,2),
    Tender_Amt decimal(18,2),
    Balance_Amt decimal(18,2),
    Status nvarchar(200),
    Narration nvarchar(200),
    Location nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120),
    ChequeBank nvarchar(200),
    ChequeNo nvarchar(200),
    CSBANK nvarchar(200),
    FINANCE nvarchar(200),
    TransferBank nvarchar(200)
)
GO

CREATE TABLE APOS_DayBook_Master (
    DBHead nvarchar(200),
    MinVal decimal(18,2),
    MaxVal decimal(18,2),
    DefaultValue nvarchar(200)
)
GO

CREATE TABLE APOS_DefaultLocation (
    Default_Set nvarchar(200),
    Firm nvarchar(120),
    Location nvarchar(200)
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE APOS_DefaultPOS (
    POS_Code nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_DefaultSettHead (
    Settlement_Head nvarchar(200)
)
GO

CREATE TABLE APOS_DefaultTitle (
    Default_Title nvarchar(200)
)
GO

CREATE TABLE APOS_Discount_Master (
    POS_Code nvarchar(200),
    Discount_Code nvarchar(200),
    Description nvarchar(200),
    Type nvarchar(200),
    Discount_Type nvarchar(200),
    From_Date datetime,
    To_Date datetime,
    From_Time datetime,
    To_Time datetime,
    DiscRange_From nvarchar(200),
    DiscRange_To nvarchar(200),
    Group_Code nvarchar(200),
    Category nvarchar(200),
    discount decimal(18,2),
    DiscAmt decimal(18,2),
    Discount_Status nvarchar(200),
    Discount_Flag nvarchar(200),
    Days nvarchar(200),
    Applicable_On nvarchar(200),
    Code nvarchar(200),
    Billed nvarchar(200),
    Free_Qty decimal(18,3),
    Free_Item nvarchar(200),
    Happy_Rate nvarchar(200),
    Off_Billed nvarchar(200),
    Off_Discount decimal(18,2),
    Off_DiscAmt decimal(18,2),
    Off_BilledS nvarchar(200),
    Off_DiscountS decimal(18,2),
    Off_DiscAmtS decimal(18,2),
    Firm nvarchar(120),
    Active nvarchar(200)
)
GO

CREATE TABLE APOS_Group_Master (
    Firm nvarchar(120),
    GroupCode nvarchar(200),
    POS_Code nvarchar(200)
)
GO

CREATE TABLE APOS_Item_Category_Master (
    Firm nvarchar(120),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200)
)
GO

CREATE TABLE APOS_Item_Master (
    Item_Code nvarchar(200),
    Description nvarchar(200),
    Short_Code nvarchar(200),
    Alias_Name nvarchar(200),
    Item_Category nvarchar(200),
    Item_Group nvarchar(200),
    Brand nvarchar(200),
    UOM nvarchar(200),
    imactaltuom nvarchar(200),
    IMAlterUOM nvarchar(200),
    IMUnitConversion nvarchar(200),
    MRP decimal(18,2),
    EANCode nvarchar(200),
    BarCode nvarchar(200),
    BarCode_Print nvarchar(200),
    Purchase_Cost decimal(18,2),
    Opening_Balance decimal(18,2),
    Rate decimal(18,2),
    Purchase_Tax nvarchar(200),
    tax nvarchar(200),
    Open_Rate nvarchar(200),
    QOH decimal(18,3),
    Free_Qty decimal(18,3),
    FQOH decimal(18,3),
    Combo_Item nvarchar(200),
    Pershiable_Item nvarchar(200),
    Combo_Type nvarchar(200),
    ReOrder_Qty decimal(18,3),
    ReOrder_Level decimal(18,2),
    Minimum_Level decimal(18,2),
    Maximum_Level decimal(18,2),
    Tax_Type nvarchar(200),
    POS_Code nvarchar(200),
    Expire nvarchar(200),
    MFG_Date datetime,
    Expiry_Date datetime,
    Active nvarchar(200),
    Size nvarchar(200),
    HSN nvarchar(200),
    Location nvarchar(200),
    Firm nvarchar(200),
    Color nvarchar(200),
    Effect_From nvarchar(200),
    No_Days nvarchar(200),
    POS_Balance nvarchar(200),
    Qty_SubItem nvarchar(200),
    Second_Rate decimal(18,2)
)
GO

CREATE TABLE APOS_LocationAssign (
    Firm nvarchar(120),
    Location nvarchar(200),
    POS_Code nvarchar(200)
)
GO

CREATE TABLE APOS_Loyality (
    Loyality_Code nvarchar(200)
)
GO

-- opening balances of customers kept by SP_OPNBAL_MASTER / OPNBALSEARCH (columns from their parameters)
CREATE TABLE APOS_OpeningBalance (
    OpnBal decimal(18,3),
    OpnBalType nvarchar(10),
    OpnFirm nvarchar(120),
    OpnSCCode nvarchar(200),
    OpnSession nvarchar(12),
    OpnType nvarchar(200)
)
GO

CREATE TABLE APOS_OrderBooking (
    Order_No nvarchar(200),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    Quantity decimal(18,3),
    Item_Rate decimal(18,2),
    Rate decimal(18,2),
    SubTotal decimal(18,2),
    Discount_Percentage decimal(18,2),
    Discount decimal(18,2),
    VAT_Percentage decimal(18,2),
    VAT decimal(18,2),
    Taxable_Amt decimal(18,2),
    NonTax_Amt decimal(18,2),
    NetAmount decimal(18,2),
    Date datetime,
    POS_Code nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_OrderPrint (
    Order_No nvarchar(200),
    Order_Type nvarchar(200),
    Discount decimal(18,2),
    VAT decimal(18,2),
    Amount decimal(18,2),
    Advance_Amt decimal(18,2),
    Service_ChargePer decimal(18,2),
    Service_ChargeAmt decimal(18,2),
    Delivery_Message nvarchar(500),
    Billing_Instruction nvarchar(500),
    POS_Code nvarchar(200),
    Location nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_PETotal (
    Location nvarchar(200),
    Reference_No nvarchar(200),
    VT1 decimal(18,2),
    VT4 decimal(18,2),
    ST1 decimal(18,2),
    VT12 decimal(18,2),
    ST2 decimal(18,2),
    VT5 decimal(18,2),
    VT14 decimal(18,2),
    ST14 decimal(18,2),
    CGST3 decimal(18,2),
    SGST3 decimal(18,2),
    GST3 decimal(18,2),
    GST5 decimal(18,2),
    GST12 decimal(18,2),
    GST18 decimal(18,2),
    GST28 decimal(18,2),
    IGST5 decimal(18,2),
    IGST12 decimal(18,2),
    IGST18 decimal(18,2),
    IGST28 decimal(18,2),
    vat decimal(18,2),
    TaxableAmt decimal(18,2),
    Amount decimal(18,2),
    Round_Value decimal(18,2),
    DiscPer decimal(18,2),
    DiscAmt decimal(18,2),
    SchemeAmt decimal(18,2),
    CDDispAmt decimal(18,2),
    Other_Charge decimal(18,2),
    Transporter nvarchar(200),
    VehicleNo nvarchar(200),
    LRNO nvarchar(200),
    POSupply nvarchar(200),
    OrderNo nvarchar(200),
    OrderDate datetime,
    DatePE datetime,
    PurDate datetime,
    Remark nvarchar(200),
    TaxPayable nvarchar(10),
    DCNNO nvarchar(200),
    DCNAMOUNT decimal(18,2),
    CESS decimal(18,2),
    settmode nvarchar(200),
    Eligible nvarchar(200),
    CHKOD nvarchar(200),
    taxtype nvarchar(200),
    PETType nvarchar(200),
    Status nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_Physical_Stock (
    POS_Code nvarchar(200),
    Help_On nvarchar(200),
    S_No nvarchar(200),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    unit nvarchar(200),
    MRP decimal(18,2),
    QOH decimal(18,3),
    Phy_QOH decimal(18,3),
    Date datetime,
    time nvarchar(200),
    uid nvarchar(200),
    mname nvarchar(200),
    Location nvarchar(200),
    Firm nvarchar(120),
    Session nvarchar(12)
)
GO

CREATE TABLE APOS_PreTransactionType (
    CheckColumnLoc nvarchar(200),
    CheckColumnPos nvarchar(200),
    CheckColumnType nvarchar(200),
    CheckFirm nvarchar(200),
    CheckLocation nvarchar(200),
    checkpos nvarchar(200),
    CheckSsn nvarchar(200),
    CheckTableType nvarchar(200),
    prefixtype nvarchar(200),
    PreTransaction_Type nvarchar(200),
    trntype nvarchar(200)
)
GO

-- The transaction types Create Series (RefNoSetup) offers, as its type list names them, for the
-- series the screens read: code, a space, then the description the screens look their series up
-- by in APOS_Transaction_Type. TrnType 'All' keeps a series across
-- sessions; PrefixType 'N' gives codes without the type as prefix (Item Master takes its codes as
-- numbers). Check*: the table and keys SP_CHECKTRANNO checks a new starting number against.
INSERT INTO APOS_PreTransactionType(PreTransaction_Type,TrnType,PrefixType,CheckTableType,CheckPos,CheckLocation,CheckSsn,CheckFirm) VALUES
    ('IC Item Code','All','N',NULL,'N','N','N','N'),
    ('G Customer Code','All','Y',NULL,'N','N','N','N'),
    ('V Voucher','Ssn','Y','APOS_BillPrint','Y','N','Y','Y'),
    ('R Receipt','Ssn','Y','APOS_DayBook_Management','Y','N','Y','Y'),
    ('P Payment','Ssn','Y','APOS_DayBook_Management','Y','N','Y','Y'),
    ('AR AR Receipt','Ssn','Y',NULL,'N','N','Y','Y'),
    ('AS AS Receipt','Ssn','Y',NULL,'N','N','Y','Y'),
    ('PR PE Reference','Ssn','Y','APOS_PurchaseEntry','N','Y','Y','Y'),
    ('PE Purchase Entry','Ssn','Y',NULL,'N','Y','Y','Y'),
    ('WE Wastage','Ssn','Y','APOS_Wastage','Y','N','Y','Y'),
    ('RI Return','Ssn','Y','APOS_Return','Y','N','Y','Y'),
    ('PR PO Reference','Ssn','Y','APOS_PurchaseOrder','N','Y','Y','Y'),
    ('PO Purchase Order','Ssn','Y',NULL,'N','Y','Y','Y'),
    ('TI Transfer Issue','Ssn','Y','APOS_Transfer_Issue','N','Y','Y','Y'),
    ('TR Transfer Receipt','Ssn','Y','APOS_Transfer_Receipt','N','Y','Y','Y'),
    ('TI Transfer Internal','Ssn','Y','APOS_Transfer_Internal','N','Y','Y','Y'),
    ('BM Bill Modify','Ssn','Y',NULL,'Y','N','Y','Y'),
    ('H HOLD','Ssn','Y',NULL,'Y','N','Y','Y')
GO

CREATE TABLE APOS_PurchaseEntry (
    S_No nvarchar(200),
    Location nvarchar(200),
    Pur_EntryNo nvarchar(200),
    Reference_No nvarchar(200),
    Date datetime,
    Expiry_Date datetime,
    Free_Qty decimal(18,3),
    Batch_No nvarchar(200),
    Item_Code nvarchar(200),
    PartNo nvarchar(200),
    Item_Description nvarchar(200),
    UOM nvarchar(200),
    Rate decimal(18,2),
    Quantity decimal(18,3),
    Amount decimal(18,2),
    tax nvarchar(200),
    Supplier_Code nvarchar(200),
    Supplier_Name nvarchar(200),
    Employee_Code nvarchar(200),
    Employee_Name nvarchar(200),
    Cal_Vat nvarchar(200),
    Cal_Amt decimal(18,2),
    Pur_Cost decimal(18,2),
    Tax_Amt decimal(18,2),
    DiscPer decimal(18,2),
    DiscAmt decimal(18,2),
    NonTax_Amt decimal(18,2),
    Session nvarchar(12),
    Firm nvarchar(120),
    VT nvarchar(200),
    VT_Value decimal(18,2),
    ST nvarchar(200),
    ST_Value decimal(18,2),
    MRP decimal(18,2),
    Pur_Deal nvarchar(200),
    scheme nvarchar(200),
    Rate_F decimal(18,2),
    Rate_S decimal(18,2),
    Rate_T decimal(18,2),
    cessper decimal(18,2),
    CessAmt decimal(18,2),
    ODDISCPER decimal(18,2),
    ODDISCAMT decimal(18,2),
    BBD nvarchar(200),
    PONO nvarchar(200),
    PEDATE datetime,
    PEType nvarchar(200),
    PESTATUS nvarchar(200)
)
GO

CREATE TABLE APOS_PurchaseMaster (
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    Category nvarchar(200),
    Item_Group nvarchar(200),
    Short_Code nvarchar(200),
    Alias_Name nvarchar(200),
    Brand nvarchar(200),
    Manufacturer nvarchar(200),
    UOM nvarchar(200),
    ActAltUOM nvarchar(200),
    AlterUOM nvarchar(200),
    UnitConversion nvarchar(200),
    BarCode nvarchar(200),
    BarCode_Print nvarchar(200),
    tax nvarchar(200),
    Purchase_Cost decimal(18,2),
    Opening_Balance decimal(18,2),
    QOH decimal(18,3),
    Free_Qty decimal(18,3),
    FQOH decimal(18,3),
    Expire nvarchar(200),
    Expiry_Date datetime,
    ReOrder_Qty decimal(18,3),
    ReOrder_Level decimal(18,2),
    Minimum_Level decimal(18,2),
    Maximum_Level decimal(18,2),
    MRP decimal(18,2),
    cessper decimal(18,2),
    HSN nvarchar(200),
    OpnRate nvarchar(200),
    Disc_Type nvarchar(200),
    IType nvarchar(200),
    Supplier_Code nvarchar(200),
    Active nvarchar(200),
    SerialNo nvarchar(200),
    SerialNoGrp nvarchar(200),
    TrackInv bit,
    MRDDISC nvarchar(200),
    MRD nvarchar(200),
    PMRDDISC nvarchar(200),
    PMRD nvarchar(200),
    Create_Date datetime,
    Location nvarchar(200),
    Firm nvarchar(200),
    CreateId nvarchar(200),
    CreateName nvarchar(200),
    Item_PrintName nvarchar(200),
    MFG_Date datetime,
    ModifyId nvarchar(200),
    ModifyName nvarchar(200),
    Modify_Date datetime,
    PRDIMAGE image,
    Purchase_CostLP decimal(18,2),
    RackLocation nvarchar(200)
)
GO

CREATE TABLE APOS_OperationalLog (
    Module_Name nvarchar(200),
    Operation_Type nvarchar(100),
    Reference_No nvarchar(200),
    Code nvarchar(200),
    User_Id nvarchar(200),
    Machine_Name nvarchar(200),
    Value1 decimal(18,3),
    Value2 decimal(18,3),
    Value3 decimal(18,3),
    Value4 decimal(18,3),
    Value5 decimal(18,3),
    Value6 decimal(18,3),
    Value7 decimal(18,3),
    Value8 decimal(18,3),
    Value9 decimal(18,3),
    Def_POS nvarchar(200),
    POS_Code nvarchar(200),
    Firm nvarchar(120),
    Session nvarchar(12),
    Log_Date datetime
)
GO

CREATE TABLE APOS_PurchaseOrder (
    Firm nvarchar(120),
    Location nvarchar(200),
    Pur_OrderNo nvarchar(200),
    Status nvarchar(20),
    Reference_No nvarchar(200),
    Session nvarchar(12),
    S_No nvarchar(200),
    Date datetime,
    Supplier_Code nvarchar(200),
    Supplier_Name nvarchar(200),
    Employee_Code nvarchar(200),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    UOM nvarchar(200),
    Rate decimal(18,2),
    Quantity decimal(18,3),
    Amount decimal(18,2)
)
GO

CREATE TABLE APOS_Return (
    Amount decimal(18,2),
    Cal_Amt decimal(18,2),
    Cal_Vat decimal(18,2),
    CessAmt decimal(18,2),
    CessPer decimal(18,2),
    Date datetime,
    DiscAmt decimal(18,2),
    DiscPer decimal(18,2),
    Firm nvarchar(120),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    MRP decimal(18,2),
    NonTax_Amt decimal(18,2),
    POS_Code nvarchar(200),
    Pur_Cost decimal(18,2),
    Quantity decimal(18,3),
    Rate decimal(18,2),
    Reference_No nvarchar(200),
    Remark nvarchar(200),
    RISTATUS nvarchar(200),
    S_No nvarchar(200),
    Session nvarchar(12),
    ST nvarchar(200),
    ST_Value decimal(18,2),
    Supplier_Code nvarchar(200),
    Supplier_Name nvarchar(200),
    Tax decimal(18,2),
    Tax_Amt decimal(18,2),
    Unit nvarchar(200),
    VT nvarchar(200),
    VT_Value decimal(18,2)
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE APOS_RoundOff (
    POS_Code nvarchar(200),
    RoundOff nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_SaleInfo (
    Background_Image image,
    Bill_Footer nvarchar(200),
    Bill_Header nvarchar(200),
    Company_Code nvarchar(200),
    Company_Name nvarchar(200),
    Default_SettlementMode nvarchar(200),
    Firm nvarchar(120),
    Other_Info nvarchar(200),
    POS_Code nvarchar(200),
    PrintImage image
)
GO

CREATE TABLE APOS_ScsMaster (
    ClassName nvarchar(200),
    SchoolName nvarchar(200),
    ScsType nvarchar(200),
    SectionName nvarchar(200)
)
GO

CREATE TABLE APOS_Series_Master (
    Current_No nvarchar(200),
    Firm nvarchar(120),
    OrderBill nvarchar(200),
    POS_Code nvarchar(200),
    Session nvarchar(12)
)
GO

CREATE TABLE APOS_Settlement_Master (
    Description nvarchar(200),
    Settlement_Code nvarchar(200),
    Settlement_Mode nvarchar(200)
)
GO

CREATE TABLE APOS_SubItem (
    Color nvarchar(200),
    Firm nvarchar(120),
    Item_Code nvarchar(200),
    POS_Code nvarchar(200),
    Rate decimal(18,2),
    Size nvarchar(200)
)
GO

-- the colours and sizes ColorSizeMaster keeps (Type 'Color' or 'Size'); Item Master's lists read them through ITEMRECORD
CREATE TABLE APOS_ColorSize_Master (
    Type nvarchar(200),
    Code nvarchar(200)
)
GO

CREATE TABLE APOS_Supplier (
    Supplier_Category nvarchar(200)
)
GO

CREATE TABLE APOS_Supplier_Master (
    Supplier_Code nvarchar(200),
    Supplier_Name nvarchar(200),
    Designation nvarchar(200),
    Address nvarchar(200),
    Address1 nvarchar(200),
    CityName nvarchar(200),
    StateName nvarchar(200),
    StateCode nvarchar(200),
    CountryName nvarchar(200),
    PinCode nvarchar(200),
    PhoneNo nvarchar(200),
    MobileNo nvarchar(200),
    Fax nvarchar(200),
    EmailId nvarchar(200),
    WebSite nvarchar(200),
    StateType nvarchar(200),
    RegType nvarchar(200),
    SuppType nvarchar(200),
    LST_No nvarchar(200),
    CST_No nvarchar(200),
    LST_Date datetime
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE APOS_Tax_Code_Setup (
    Tax_Code nvarchar(200),
    Description nvarchar(200),
    Percentage decimal(18,2),
    Firm nvarchar(120)
)
GO

-- Tax_Calc .. Tax_OD: how the structure charges its tax, as Bill Refund's GetVAT reads them
-- (Extra/Inclusive, On Value/On Discounted Value/On Tax, Percentage/Amount, Low/Both/High rounding
-- at Round_Tax hundredths, the second-tier rates VAT1/VAT2 for "On Tax").
CREATE TABLE APOS_Tax_Structure (
    Status nvarchar(200),
    Tax_Code nvarchar(200),
    Tax_Structure_Code nvarchar(200),
    Tax_Type nvarchar(200),
    Tax_Calc nvarchar(200),
    Tax_On nvarchar(200),
    Cum_Type nvarchar(200),
    Round_Type nvarchar(200),
    Round_Tax decimal(18,2),
    Tax_Enbl nvarchar(200),
    VAT1 decimal(18,2),
    Tax_Calc1 nvarchar(200),
    Tax_On1 nvarchar(200),
    VAT2 decimal(18,2),
    Tax_OD nvarchar(200)
)
GO

-- The tax structures a new company bills with: no tax, and GST at 5, 12, 18 and 28 % (the rate is
-- the number in the code), each active and charged on top of the rate.
INSERT INTO APOS_Tax_Structure(Status,Tax_Code,Tax_Structure_Code,Tax_Type,Tax_Calc,Tax_On,Cum_Type,Round_Type,Round_Tax) VALUES
    ('A-Active','NT','NT','N-NonTaxable','Extra','On Discounted Value','Percentage','',0),
    ('A-Active','GST5','GST5','T-Taxable','Extra','On Discounted Value','Percentage','',0),
    ('A-Active','GST12','GST12','T-Taxable','Extra','On Discounted Value','Percentage','',0),
    ('A-Active','GST18','GST18','T-Taxable','Extra','On Discounted Value','Percentage','',0),
    ('A-Active','GST28','GST28','T-Taxable','Extra','On Discounted Value','Percentage','',0)
GO

CREATE TABLE APOS_TempRate (
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    MRP decimal(18,2),
    MRDDISC nvarchar(200),
    MRD nvarchar(200),
    PMRDDISC nvarchar(200),
    PMRD nvarchar(200),
    Rate_F decimal(18,2),
    Rate_S decimal(18,2),
    Rate_T decimal(18,2),
    Opn_Bal decimal(18,2),
    QOH decimal(18,3),
    Free_Qty decimal(18,3),
    MFG_Date datetime,
    Expiry_Date datetime,
    Pur_Cost decimal(18,2),
    Pur_Tax nvarchar(200),
    CreateDate datetime,
    ModifyDate datetime,
    POS_Code nvarchar(200),
    Location nvarchar(200),
    Firm nvarchar(200),
    Pur_CostLP decimal(18,2),
    Sale_Tax nvarchar(200),
    TRSupplier_Code nvarchar(200),
    TR_Id int IDENTITY(1,1) NOT NULL
)
GO

CREATE TABLE APOS_Temp_ItemMaster (
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    Purchase_Cost decimal(18,2),
    Opening_Balance decimal(18,2),
    Item_Status nvarchar(200),
    Expiry_Date datetime,
    Batch_No nvarchar(200),
    Free_Qty decimal(18,3),
    FQOH decimal(18,3),
    Rate decimal(18,2),
    Location nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE APOS_TEMPSI (
    IROW int,
    ICODECOL1 nvarchar(200),
    IDESCCOL1 nvarchar(200),
    IPBCODECOL1 nvarchar(200),
    IBCODECOL1 nvarchar(200),
    IRATECOL1 nvarchar(200),
    IMRPCOL1 nvarchar(200),
    IBBD1 nvarchar(200),
    IFIRMCOL1 nvarchar(120),
    ICODECOL2 nvarchar(200),
    IDESCCOL2 nvarchar(200),
    IPBCODECOL2 nvarchar(200),
    IBCODECOL2 nvarchar(200),
    IRATECOL2 nvarchar(200),
    IMRPCOL2 nvarchar(200),
    IBBD2 nvarchar(200),
    IFIRMCOL2 nvarchar(120)
)
GO

CREATE TABLE APOS_Title (
    title nvarchar(200)
)
GO

CREATE TABLE APOS_Transaction_Type (
    Transaction_Type nvarchar(200),
    Transaction_Description nvarchar(200),
    LTrnType nvarchar(200),
    Reference_No nvarchar(200),
    Transaction_Location nvarchar(200),
    prefix nvarchar(200),
    Ref_Auto nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120),
    Transaction_Id int IDENTITY(1,1) NOT NULL
)
GO

CREATE TABLE APOS_Transfer_Internal (
    Amount decimal(18,2),
    Date datetime,
    Firm nvarchar(120),
    From_Lcoation nvarchar(200),
    From_Location nvarchar(200),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    MRP decimal(18,2),
    Quantity decimal(18,3),
    Rate decimal(18,2),
    Received_By nvarchar(200),
    Received_Name nvarchar(200),
    Reference_No nvarchar(200),
    Session nvarchar(12),
    Tax_Code nvarchar(200),
    To_Location nvarchar(200),
    UOM nvarchar(200)
)
GO

CREATE TABLE APOS_Transfer_Issue (
    Date datetime,
    Firm nvarchar(120),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    Location nvarchar(200),
    MRP decimal(18,2),
    Quantity decimal(18,3),
    Reference_No nvarchar(200),
    Session nvarchar(12)
)
GO

CREATE TABLE APOS_Transfer_Receipt (
    Date datetime,
    Firm nvarchar(120),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    Location nvarchar(200),
    MRP decimal(18,2),
    Quantity decimal(18,3),
    Reference_No nvarchar(200),
    Session nvarchar(12)
)
GO

CREATE TABLE APOS_USEDPoint (
    Mobile_No nvarchar(200),
    Card_No nvarchar(200),
    Customer_Name nvarchar(200),
    UPoint decimal(18,2),
    DAmt decimal(18,2)
)
GO

CREATE TABLE APOS_UserHelp (
    User_Help nvarchar(200)
)
GO

CREATE TABLE APOS_Wastage (
    Date datetime,
    Firm nvarchar(120),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    MRP decimal(18,2),
    POS_Code nvarchar(200),
    Quantity decimal(18,3),
    Reference_No nvarchar(200),
    Session nvarchar(12),
    WSTATUS nvarchar(200),
    Employee_Code nvarchar(200)
)
GO

CREATE TABLE AUTO_SUBITEM (
    ID int IDENTITY(1,1) NOT NULL,
    Code nvarchar(200),
    Description nvarchar(200),
    BarCode nvarchar(200),
    BarCode_Print nvarchar(200),
    MRP decimal(18,2),
    SaleRate decimal(18,2),
    PKDDATE datetime,
    BBDNYMD nvarchar(200),
    BBDYMD nvarchar(200),
    BATCHNO nvarchar(200),
    BBD nvarchar(200),
    FSSAI nvarchar(200),
    VPRINT nvarchar(200),
    BTYPE nvarchar(200),
    WQTY decimal(18,3),
    PRNTPKD nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE AUTOENROLL (
    Firm nvarchar(120),
    Location nvarchar(200),
    Machine_Name nvarchar(200),
    InstallDate nvarchar(50),
    ExpiryDate nvarchar(200),
    BegDays int,
    MachineUId nvarchar(200),
    MachineUIdBckUp nvarchar(200),
    BalAmount decimal(18,2),
    Status nvarchar(200),
    ActiveFlash nvarchar(200),
    ActiveSms nvarchar(200),
    UActive nvarchar(200),
    LFTLIC nvarchar(200),
    ActiveFeatures nvarchar(200),
    ActiveAttributes nvarchar(200),
    ActiveInfo nvarchar(200),
    ActiveDbConfig nvarchar(200),
    ActiveFTPInfo nvarchar(200),
    ActiveSeries nvarchar(200),
    ActiveReferenceSetup nvarchar(200),
    ActiveAdminLicF nvarchar(200),
    ActiveExpMsg nvarchar(200),
    Enroll_No nvarchar(200),
    Message nvarchar(200)
)
GO

CREATE TABLE AUTO_Bank (
    accountname nvarchar(200),
    accountno nvarchar(200),
    Bank_Name nvarchar(200),
    DefBank int,
    defqr nvarchar(200),
    ifsccode nvarchar(200),
    upi nvarchar(200)
)
GO

CREATE TABLE AUTO_BANKBALANCE (
    RPNO nvarchar(200),
    Date datetime,
    Bank_Name nvarchar(200),
    PartyName nvarchar(200),
    settmode nvarchar(200),
    Receipt decimal(18,2),
    Payment decimal(18,2),
    ChequeNo nvarchar(200),
    ChequeBank nvarchar(200),
    TransferBank nvarchar(200),
    Type nvarchar(200),
    Status nvarchar(200),
    Narration nvarchar(200),
    ATYPE nvarchar(200),
    POS_Code nvarchar(200),
    Location nvarchar(200),
    Firm nvarchar(120),
    Session nvarchar(12)
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE AUTO_BILLTYPE (
    BillType nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE AUTO_CDPOS (
    Firm nvarchar(120),
    PDEFAULT nvarchar(200),
    POSNAME nvarchar(200)
)
GO

CREATE TABLE AUTO_CHECKDISC (
    DiscCode nvarchar(200),
    DiscType nvarchar(200),
    POS_Code nvarchar(200),
    FrmDate datetime,
    ToDate datetime,
    FrmTime datetime,
    ToTime datetime,
    DiscDay nvarchar(200),
    Active nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE AUTO_CHILDITEM (
    CD nvarchar(200),
    Type nvarchar(200),
    Class nvarchar(200),
    Child_ItemCode nvarchar(200),
    Child_Item nvarchar(200),
    Child_HSN nvarchar(200),
    Child_Quantity decimal(18,3),
    Del_Quantity decimal(18,3),
    Child_Rate decimal(18,2),
    Child_Tax nvarchar(200),
    ChildUOM nvarchar(200),
    ChildMRP decimal(18,2),
    ChildPurCost decimal(18,2),
    Opening_Balance decimal(18,2),
    QOH decimal(18,3),
    POS_Code nvarchar(200),
    Location nvarchar(200),
    Firm nvarchar(200),
    Child_BP nvarchar(200),
    Child_Disc decimal(18,2),
    DIC bit,
    SCI_Id int IDENTITY(1,1) NOT NULL
)
GO

-- gateway URLs read by CALLDEFAULTMSGTYPE/CALLSMSAPI (columns from their parameters); TransferData copies it whole
CREATE TABLE AUTO_ConfigApi (
    MessageType varchar(50),
    APIType nvarchar(50),
    SMSAPI varchar(1050),
    IsEnabled bit,
    DefMsg bit,
    Firm nvarchar(120)
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE AUTO_ConfigureSmsText (
    MessageHead nvarchar(200),
    MessageText nvarchar(max),
    Active nvarchar(10),
    Firm nvarchar(120)
)
GO

CREATE TABLE AUTO_Country (
    Country nvarchar(200)
)
GO

CREATE TABLE AUTO_DAYENDINFO (
    mname nvarchar(200),
    DayEndDate datetime,
    Date datetime,
    StartTime datetime,
    DayStart nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120),
    DayEnd nvarchar(200),
    EndTime datetime
)
GO

CREATE TABLE AUTO_DBConfig (
    TOTITEM nvarchar(200),
    TOTEMP nvarchar(200),
    TOTSUPP nvarchar(200),
    TOTCUST nvarchar(200),
    TOTBILL nvarchar(200),
    TOTSR nvarchar(200),
    TOTPUR nvarchar(200),
    TOTWAST nvarchar(200),
    TOTRETURN nvarchar(200),
    TOTTISSUE nvarchar(200),
    TOTTRECEIPT nvarchar(200),
    TOTTINTERNAL nvarchar(200),
    TOTAR nvarchar(200),
    TOTAS nvarchar(200),
    TOTDB nvarchar(200),
    TOTORDER nvarchar(200),
    TOTJOB nvarchar(200),
    TOTPACKAGE nvarchar(200),
    TOTPOS nvarchar(200),
    TOTFIRM nvarchar(200),
    PLANTYPE nvarchar(200),
    DF nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120)
)
GO

CREATE TABLE AUTO_DefDiscMargin (
    DEFDISCMARGIN nvarchar(200)
)
GO

CREATE TABLE AUTO_Employee (
    Employee_Id nvarchar(200),
    Employee_Name nvarchar(200),
    Employee_Type nvarchar(200),
    Department_Name nvarchar(200),
    Designation_Name nvarchar(200),
    Address nvarchar(200),
    Address1 nvarchar(200),
    Address2 nvarchar(200),
    City nvarchar(200),
    State nvarchar(200),
    Country nvarchar(200),
    PinCode nvarchar(200),
    EmailId nvarchar(200),
    Phone_No nvarchar(200),
    Mobile_No nvarchar(200),
    Working_Hour nvarchar(200),
    Monthly_Rate nvarchar(200),
    Daily_Rate nvarchar(200),
    Hourly_Rate nvarchar(200),
    LeaveDay nvarchar(200),
    Salary_Type nvarchar(200),
    id nvarchar(200),
    Employee_Gender nvarchar(200),
    Commision nvarchar(200),
    Status nvarchar(200)
)
GO

CREATE TABLE AUTO_EmployeeAttendance (
    Employee_Id nvarchar(200),
    Employee_Name nvarchar(200),
    Present nvarchar(200),
    Absent nvarchar(200),
    Leave nvarchar(200),
    Holiday nvarchar(200),
    Date datetime,
    time nvarchar(200),
    Mod_Time nvarchar(200)
)
GO

CREATE TABLE AUTO_Firm (
    Address nvarchar(200),
    Address1 nvarchar(200),
    City nvarchar(200),
    Company_Name nvarchar(200),
    Contact_Person nvarchar(200),
    Country nvarchar(200),
    CST_No nvarchar(200),
    Email nvarchar(200),
    Fax nvarchar(200),
    Office_PhoneNo nvarchar(200),
    PinCode nvarchar(200),
    Reg_Address nvarchar(200),
    Reg_Address1 nvarchar(200),
    Residence_PhoneNo nvarchar(200),
    State nvarchar(200),
    TIN_No nvarchar(200),
    Web_Site nvarchar(200)
)
GO

CREATE TABLE AUTO_FTPINFO (
    ServerName nvarchar(200),
    userid nvarchar(200),
    password nvarchar(200),
    DatabaseName nvarchar(200),
    FtpHost nvarchar(200),
    FtpPath nvarchar(200),
    FtpUid nvarchar(200),
    FtpPwd nvarchar(200),
    GDriveFolderId nvarchar(200),
    OAuthClientId nvarchar(200),
    OAuthClientSecret nvarchar(200),
    ReceiverMailId nvarchar(200),
    SenderMailId nvarchar(200),
    SenderPassword nvarchar(200),
    BackupPath nvarchar(200),
    BackupTime nvarchar(200),
    Active nvarchar(200),
    Location nvarchar(200),
    Session nvarchar(12),
    Firm nvarchar(120),
    PathLink nvarchar(200)
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE AUTO_InvoiceType (
    InvoiceType nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE AUTO_ItemDiscOrder (
    DiscName nvarchar(200),
    DISCORDER nvarchar(200)
)
GO

CREATE TABLE AUTO_Location (
    Locality_Name nvarchar(200)
)
GO

CREATE TABLE AUTO_Login (
    Company_Code nvarchar(200),
    Status nvarchar(200),
    User_Id nvarchar(200),
    User_Level nvarchar(200),
    User_Password nvarchar(200)
)
GO

CREATE TABLE AUTO_MailSetup (
    defpos nvarchar(200),
    Firm nvarchar(120),
    RMailId nvarchar(200),
    SMailId nvarchar(200),
    SMailPWD nvarchar(200)
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE AUTO_MasterData (
    MasterName nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE AUTO_PhyDetail (
    PMDate datetime,
    PMTime nvarchar(200),
    PMStatus nvarchar(200),
    mname nvarchar(200),
    TRDate datetime,
    TRStatus nvarchar(200),
    TRTime nvarchar(200)
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE AUTO_PrinterSetup (
    Report_Name nvarchar(200),
    Printer_Name nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE AUTO_SAVEITEM (
    Firm nvarchar(120),
    HOLDREMARK nvarchar(200),
    Hold_No nvarchar(200),
    Item_Code nvarchar(200),
    Quantity decimal(18,3),
    POS_Code nvarchar(200),
    Session nvarchar(12)
)
GO

CREATE TABLE AUTO_Session (
    enddate datetime,
    Firm nvarchar(120),
    Running_Date nvarchar(20),
    Session nvarchar(12),
    startdate datetime
)
GO

CREATE TABLE AUTO_SETGROUP (
    Group_Name nvarchar(200),
    Group_Status nvarchar(200)
)
GO

-- day-end stock rows written by IAUTOSTOCK and the AS* procedures (columns from IAUTOSTOCK's parameters, InQty/OutQty for the movements)
CREATE TABLE AUTO_Stock (
    ClsFQOHBal decimal(18,3),
    ClsQOHBal decimal(18,3),
    Firm nvarchar(120),
    InQty decimal(18,3),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    Location nvarchar(200),
    MRP decimal(18,2),
    OpnBal decimal(18,3),
    OutQty decimal(18,3),
    Session nvarchar(12),
    StockDate datetime,
    StockPCost decimal(18,2),
    StockPTax nvarchar(200),
    StockRate decimal(18,2),
    StockTax nvarchar(200),
    Type nvarchar(200),
    UOM nvarchar(200),
    Quantity decimal(18,3),
    Amount decimal(18,2),
    Issued decimal(18,3),
    SaleValue decimal(18,2),
    CreditQty decimal(18,3),
    CreditValue decimal(18,2),
    PurchaseIn decimal(18,3),
    PurchaseValue decimal(18,2),
    WOut decimal(18,3),
    WValue decimal(18,2),
    ROut decimal(18,3),
    RValue decimal(18,2),
    TISOut decimal(18,3),
    TISValue decimal(18,2),
    TINOut decimal(18,3),
    TINValue decimal(18,2),
    TRIn decimal(18,3),
    TRValue decimal(18,2)
)
GO

-- only copied whole by TransferData (select *, SqlBulkCopy); no column is named in the code, so these are the fewest the name implies
CREATE TABLE AUTO_TransactionData (
    TransactionName nvarchar(200),
    Firm nvarchar(120)
)
GO

CREATE TABLE AUTO_UOM (
    Description nvarchar(200),
    Status nvarchar(200),
    UOM_Code nvarchar(200)
)
GO

CREATE TABLE AUTO_Vehical (
    Vehical_Name nvarchar(200)
)
GO

CREATE TABLE IXRORIO_INFO (
    CPrintText nvarchar(200),
    Office_PhoneNo nvarchar(200),
    User_Level nvarchar(200)
)
GO

CREATE TABLE LICENSE_ACTIVE (
    Firm nvarchar(120),
    Location nvarchar(200),
    MachineName nvarchar(200),
    InstallDate datetime,
    ExpiryDate datetime,
    BegDays int,
    SoftwareType nvarchar(200),
    MachineUId nvarchar(200),
    MachineUIdBckUp nvarchar(200),
    TotalAmount decimal(18,2),
    PayAmount decimal(18,2),
    BalAmount decimal(18,2),
    Active nvarchar(200),
    ActiveFlash nvarchar(200),
    ActiveSms nvarchar(200),
    UActive nvarchar(200),
    ActiveUser nvarchar(200),
    LFTLIC nvarchar(200),
    UEmail nvarchar(200),
    UMobileNoO nvarchar(200),
    UMobileNoR nvarchar(200),
    UPwdb nvarchar(200),
    ActiveFeatures nvarchar(200),
    ActiveAttributes nvarchar(200),
    ActiveInfo nvarchar(200),
    ActiveDbConfig nvarchar(200),
    ActiveFTPInfo nvarchar(200),
    ActiveSeries nvarchar(200),
    ActiveReferenceSetup nvarchar(200),
    ActiveAdminLicF nvarchar(200),
    ActiveExpMsg nvarchar(200),
    LastRunningDate datetime,
    LastAccessTime datetime,
    AccessForm nvarchar(200),
    DBName nvarchar(200),
    DBDrive nvarchar(200),
    LicenseNo nvarchar(200),
    Message nvarchar(200)
)
GO

CREATE TABLE PCSNP_ACTIVEFEATURE (
    Active nvarchar(200),
    Firm nvarchar(120),
    LicenseNo nvarchar(200),
    Location nvarchar(200),
    Module_Name nvarchar(200),
    SoftwareType nvarchar(200)
)
GO

CREATE TABLE PCSNP_ADMINNO (
    AdminPwd nvarchar(200),
    Firm nvarchar(120),
    LicenseNo nvarchar(200),
    Location nvarchar(200),
    Machine_Name nvarchar(200),
    Office_PhoneNo nvarchar(200),
    PrintText nvarchar(200),
    Residence_PhoneNo nvarchar(200),
    SoftwareType nvarchar(200)
)
GO

CREATE TABLE PCSNP_ATTRIBUTES (
    Active nvarchar(200),
    Attributes nvarchar(200),
    Firm nvarchar(120),
    LicenseNo nvarchar(200),
    Location nvarchar(200),
    Machine_Name nvarchar(200),
    SoftwareType nvarchar(200)
)
GO

CREATE TABLE PCSNP_DBCONFIG (
    DF nvarchar(200),
    Firm nvarchar(120),
    LicenseNo nvarchar(200),
    Location nvarchar(200),
    PLANTYPE nvarchar(200),
    Session nvarchar(12),
    SoftwareType nvarchar(200),
    TOTAR nvarchar(200),
    TOTAS nvarchar(200),
    TOTBILL nvarchar(200),
    TOTCUST nvarchar(200),
    TOTDB nvarchar(200),
    TOTEMP nvarchar(200),
    TOTFIRM nvarchar(200),
    TOTITEM nvarchar(200),
    TOTJOB nvarchar(200),
    TOTORDER nvarchar(200),
    TOTPACKAGE nvarchar(200),
    TOTPOS nvarchar(200),
    TOTPUR nvarchar(200),
    TOTRETURN nvarchar(200),
    TOTSR nvarchar(200),
    TOTSUPP nvarchar(200),
    TOTTINTERNAL nvarchar(200),
    TOTTISSUE nvarchar(200),
    TOTTRECEIPT nvarchar(200),
    TOTWAST nvarchar(200)
)
GO

CREATE TABLE PCSNP_FTPINFO (
    Active nvarchar(200),
    BackupPath nvarchar(200),
    BackupTime nvarchar(200),
    DatabaseName nvarchar(200),
    Firm nvarchar(120),
    FtpHost nvarchar(200),
    FtpPath nvarchar(200),
    FtpPwd nvarchar(200),
    FtpUid nvarchar(200),
    GDriveFolderId nvarchar(200),
    LicenseNo nvarchar(200),
    Location nvarchar(200),
    OAuthClientId nvarchar(200),
    OAuthClientSecret nvarchar(200),
    password nvarchar(200),
    PathLink nvarchar(200),
    ReceiverMailId nvarchar(200),
    SenderMailId nvarchar(200),
    SenderPassword nvarchar(200),
    ServerName nvarchar(200),
    Session nvarchar(12),
    SoftwareType nvarchar(200),
    userid nvarchar(200)
)
GO

CREATE TABLE PCS_INFO (
    Company_Code nvarchar(200),
    Company_Name nvarchar(200),
    CPrintText nvarchar(200),
    Email_Id nvarchar(200),
    Expiry_Date nvarchar(200),
    Location nvarchar(200),
    Office_PhoneNo nvarchar(200),
    Residence_PhoneNo nvarchar(200),
    Supervisor_Password nvarchar(200),
    User_Level nvarchar(200),
    Address nvarchar(200),
    Address1 nvarchar(200),
    City nvarchar(200),
    State nvarchar(200),
    Country nvarchar(200),
    PinCode nvarchar(200),
    TIN_No nvarchar(200),
    Processor_Key nvarchar(200),
    Hardware_Key nvarchar(200),
    MachineUId nvarchar(200)
)
GO

-- =====================================================================================
-- Stored procedures. Parameters the callers leave out default to NULL.
-- =====================================================================================

-- Callers: BillOperation.cs, CurrentDate.cs, DateChange.cs, ImportExportMenuItems.cs,
-- ItemMaster.Load.cs, PhysicalStock.cs (SqlDataAdapter, read Rows[0]["Active"]).
-- Returns the setting row of one attribute for this machine and firm.
CREATE PROCEDURE ATTRIBUTESRECORD
    @Attributes nvarchar(200) = NULL,
    @Machine_Name nvarchar(200) = NULL,
    @Firm nvarchar(120) = NULL
AS
BEGIN
    SELECT Attributes, Active, Machine_Name, Firm
    FROM APOS_Attributes
    WHERE Attributes = @Attributes AND Machine_Name = @Machine_Name AND Firm = @Firm
END
GO

-- Callers: ItemMaster.cs, ItemMaster.Load.cs, ItemMaster.BindsAndCosts.cs, ItemMaster.ItemDetail.cs, ItemMaster.Records.cs,
-- ItemMaster.Delete.cs. @Action picks the work: the *BIND/UOM/BRAND/SIZE/COLOR/DISC/POS/ALIAS/
-- RACKLOCATION actions return the list a combo box or grid binds to; ITEMPOSSELECT returns one
-- item's row at one POS; ITEMINSERT/ITEMUPDATE/ITEMDELETE write the item master row of one POS.
CREATE PROCEDURE ITEMRECORD
    @Action nvarchar(50),
    @Item_Code nvarchar(200) = NULL, @Short_Code nvarchar(200) = NULL, @Item_Group nvarchar(200) = NULL,
    @Description nvarchar(200) = NULL, @Purchase_Tax nvarchar(200) = NULL, @Tax_Type nvarchar(200) = NULL,
    @Alias_Name nvarchar(200) = NULL, @Item_Category nvarchar(200) = NULL, @Purchase_Cost decimal(18,2) = NULL,
    @MRP nvarchar(200) = NULL, @Brand nvarchar(200) = NULL, @UOM nvarchar(200) = NULL,
    @IMActAltUOM nvarchar(200) = NULL, @IMAlterUOM nvarchar(200) = NULL, @IMUnitConversion decimal(18,3) = NULL,
    @BarCode nvarchar(200) = NULL, @BarCode_Print nvarchar(200) = NULL, @EANCode nvarchar(200) = NULL,
    @ReOrder_Qty nvarchar(200) = NULL, @ReOrder_Level nvarchar(200) = NULL, @Minimum_Level nvarchar(200) = NULL,
    @Maximum_Level nvarchar(200) = NULL, @Qty_SubItem nvarchar(200) = NULL, @POS_Balance nvarchar(200) = NULL,
    @Open_Rate nvarchar(200) = NULL, @QOH decimal(18,3) = NULL, @Opening_Balance decimal(18,3) = NULL,
    @Combo_Item nvarchar(200) = NULL, @Pershiable_Item nvarchar(200) = NULL, @No_Days nvarchar(200) = NULL,
    @Combo_Type nvarchar(200) = NULL, @MFG_Date datetime = NULL, @Active nvarchar(200) = NULL,
    @POS_Code nvarchar(200) = NULL, @Tax nvarchar(200) = NULL, @Rate decimal(18,2) = NULL,
    @Expiry_Date datetime = NULL, @Expire nvarchar(200) = NULL, @Free_Qty decimal(18,3) = NULL,
    @Size nvarchar(200) = NULL, @Color nvarchar(200) = NULL, @FQOH decimal(18,3) = NULL,
    @Second_Rate decimal(18,2) = NULL, @HSN nvarchar(200) = NULL, @Location nvarchar(200) = NULL,
    @Firm nvarchar(120) = NULL
AS
BEGIN
    IF @Action = 'ITEMBIND'
        SELECT DISTINCT Item_Code FROM APOS_Item_Master WHERE Firm = @Firm ORDER BY Item_Code
    ELSE IF @Action = 'ITEMUOM'
        SELECT DISTINCT UOM_Code FROM AUTO_UOM ORDER BY UOM_Code
    ELSE IF @Action = 'ITEMBRAND'
        SELECT DISTINCT Brand_Description FROM APOS_Brand ORDER BY Brand_Description
    ELSE IF @Action = 'ITEMSIZE'
        SELECT DISTINCT Code AS Size FROM APOS_ColorSize_Master WHERE Type = 'Size' ORDER BY Size
    ELSE IF @Action = 'ITEMCOLOR'
        SELECT DISTINCT Code AS Color FROM APOS_ColorSize_Master WHERE Type = 'Color' ORDER BY Color
    ELSE IF @Action = 'ITEMDISC'
        SELECT DISTINCT Discount_Code FROM APOS_Discount_Master WHERE Firm = @Firm ORDER BY Discount_Code
    ELSE IF @Action = 'ITEMPOS'
        SELECT POS_Code FROM APOS_SaleInfo WHERE Firm = @Firm ORDER BY POS_Code
    ELSE IF @Action = 'ITEMPOSBIND'
        SELECT TOP 1 POS_Code FROM APOS_SaleInfo WHERE Firm = @Firm ORDER BY POS_Code
    ELSE IF @Action = 'ITEMDGVBIND'
        SELECT Item_Code, Description, Item_Group, Purchase_Tax, Tax_Type, Item_Category, Purchase_Cost, MRP, Rate, Tax, POS_Code, Active
        FROM APOS_Item_Master WHERE Firm = @Firm ORDER BY Item_Code
    ELSE IF @Action = 'ITEMALIAS'
        SELECT DISTINCT Alias_Name FROM APOS_Item_Master WHERE Firm = @Firm AND Alias_Name IS NOT NULL AND Alias_Name <> '' ORDER BY Alias_Name
    ELSE IF @Action = 'RACKLOCATION'
        SELECT DISTINCT RackLocation FROM APOS_PurchaseMaster WHERE Firm = @Firm AND RackLocation IS NOT NULL AND RackLocation <> '' ORDER BY RackLocation
    ELSE IF @Action = 'ITEMPOSSELECT'
        SELECT * FROM APOS_Item_Master WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Firm = @Firm
    ELSE IF @Action = 'ITEMINSERT'
    BEGIN
        IF EXISTS (SELECT Item_Code FROM APOS_Item_Master WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Firm = @Firm)
            RETURN 1
        INSERT INTO APOS_Item_Master (Item_Code, Short_Code, Item_Group, Description, Purchase_Tax, Tax_Type, Alias_Name,
            Item_Category, Purchase_Cost, MRP, Brand, UOM, IMActAltUOM, IMAlterUOM, IMUnitConversion, BarCode, BarCode_Print,
            EANCode, ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level, Qty_SubItem, POS_Balance, Open_Rate, QOH,
            Opening_Balance, Combo_Item, Pershiable_Item, No_Days, Combo_Type, MFG_Date, Active, POS_Code, Tax, Rate,
            Expiry_Date, Expire, Free_Qty, Size, Color, FQOH, Second_Rate, HSN, Location, Firm)
        VALUES (@Item_Code, @Short_Code, @Item_Group, @Description, @Purchase_Tax, @Tax_Type, @Alias_Name,
            @Item_Category, @Purchase_Cost, NULLIF(@MRP, ''), @Brand, @UOM, @IMActAltUOM, @IMAlterUOM, @IMUnitConversion, @BarCode, @BarCode_Print,
            @EANCode, NULLIF(@ReOrder_Qty, ''), NULLIF(@ReOrder_Level, ''), NULLIF(@Minimum_Level, ''), NULLIF(@Maximum_Level, ''), @Qty_SubItem, @POS_Balance, @Open_Rate, @QOH,
            @Opening_Balance, @Combo_Item, @Pershiable_Item, @No_Days, @Combo_Type, @MFG_Date, @Active, @POS_Code, @Tax, @Rate,
            @Expiry_Date, @Expire, @Free_Qty, @Size, @Color, @FQOH, @Second_Rate, @HSN, @Location, @Firm)
    END
    ELSE IF @Action = 'ITEMUPDATE'
        -- A changed opening balance moves the stock (QOH, FQOH) by the difference; what transactions moved stays.
        UPDATE APOS_Item_Master SET Short_Code = @Short_Code, Item_Group = @Item_Group, Description = @Description,
            Purchase_Tax = @Purchase_Tax, Tax_Type = @Tax_Type, Alias_Name = @Alias_Name, Item_Category = @Item_Category,
            Purchase_Cost = @Purchase_Cost, MRP = NULLIF(@MRP, ''), Brand = @Brand, UOM = @UOM, IMActAltUOM = @IMActAltUOM,
            IMAlterUOM = @IMAlterUOM, IMUnitConversion = @IMUnitConversion, BarCode = @BarCode, BarCode_Print = @BarCode_Print,
            EANCode = @EANCode, ReOrder_Qty = NULLIF(@ReOrder_Qty, ''), ReOrder_Level = NULLIF(@ReOrder_Level, ''), Minimum_Level = NULLIF(@Minimum_Level, ''),
            Maximum_Level = NULLIF(@Maximum_Level, ''), Qty_SubItem = @Qty_SubItem, POS_Balance = @POS_Balance, Open_Rate = @Open_Rate,
            Combo_Item = @Combo_Item, Pershiable_Item = @Pershiable_Item, No_Days = @No_Days, Combo_Type = @Combo_Type,
            MFG_Date = @MFG_Date, Active = @Active, Tax = @Tax, Rate = @Rate, Expiry_Date = @Expiry_Date, Expire = @Expire,
            Size = @Size, Color = @Color, Second_Rate = @Second_Rate, HSN = @HSN, Location = @Location,
            QOH = ISNULL(QOH, 0) + @Opening_Balance - ISNULL(Opening_Balance, 0), FQOH = ISNULL(FQOH, 0) + @Opening_Balance - ISNULL(Opening_Balance, 0),
            Opening_Balance = @Opening_Balance
        WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Firm = @Firm
    ELSE IF @Action = 'ITEMDELETE'
        DELETE FROM APOS_Item_Master WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Firm = @Firm
END
GO

-- Callers: ItemMaster.Save.cs (TIINSERT/TIUPDATE: the item's rate row of one POS; TIMINSERT/TIMUPDATE:
-- the row of one MRP), ItemMaster.Delete.cs (TIDELETE: every rate row of the item at the POS;
-- TIMDELETE: the row of one MRP). Writes APOS_TempRate, the MRP-wise rates and stock.
CREATE PROCEDURE TEMPITEMRECORD
    @Action nvarchar(50),
    @Item_Code nvarchar(200) = NULL, @Item_Description nvarchar(200) = NULL, @MRP decimal(18,2) = NULL,
    @MRDDISC nvarchar(200) = NULL, @MRD nvarchar(200) = NULL, @PMRDDISC nvarchar(200) = NULL, @PMRD nvarchar(200) = NULL,
    @Rate_F decimal(18,2) = NULL, @Rate_S decimal(18,2) = NULL, @Rate_T decimal(18,2) = NULL, @Sale_Tax nvarchar(200) = NULL,
    @Opn_Bal decimal(18,3) = NULL, @QOH decimal(18,3) = NULL, @Free_Qty decimal(18,3) = NULL,
    @MFG_Date datetime = NULL, @Expiry_Date datetime = NULL, @Pur_Cost decimal(18,2) = NULL, @Pur_Tax nvarchar(200) = NULL,
    @Pur_CostLP nvarchar(200) = NULL, @TRSupplier_Code nvarchar(200) = NULL, @CreateDate datetime = NULL,
    @ModifyDate datetime = NULL, @POS_Code nvarchar(200) = NULL, @Location nvarchar(200) = NULL, @Firm nvarchar(120) = NULL
AS
BEGIN
    IF @Action = 'TIINSERT' OR @Action = 'TIMINSERT'
        INSERT INTO APOS_TempRate (Item_Code, Item_Description, MRP, MRDDISC, MRD, PMRDDISC, PMRD, Rate_F, Rate_S, Rate_T,
            Sale_Tax, Opn_Bal, QOH, Free_Qty, MFG_Date, Expiry_Date, Pur_Cost, Pur_Tax, Pur_CostLP, TRSupplier_Code,
            CreateDate, ModifyDate, POS_Code, Location, Firm)
        VALUES (@Item_Code, @Item_Description, @MRP, @MRDDISC, @MRD, @PMRDDISC, @PMRD, @Rate_F, @Rate_S, @Rate_T,
            @Sale_Tax, @Opn_Bal, @QOH, @Free_Qty, @MFG_Date, @Expiry_Date, @Pur_Cost, @Pur_Tax, NULLIF(@Pur_CostLP, ''), @TRSupplier_Code,
            @CreateDate, @ModifyDate, @POS_Code, @Location, @Firm)
    ELSE IF @Action = 'TIUPDATE'
        UPDATE APOS_TempRate SET Item_Description = @Item_Description, MRP = @MRP, MRDDISC = @MRDDISC, MRD = @MRD,
            PMRDDISC = @PMRDDISC, PMRD = @PMRD, Rate_F = @Rate_F, Rate_S = @Rate_S, Rate_T = @Rate_T, Sale_Tax = @Sale_Tax,
            MFG_Date = @MFG_Date, Expiry_Date = @Expiry_Date, Pur_Cost = @Pur_Cost, Pur_Tax = @Pur_Tax, Pur_CostLP = NULLIF(@Pur_CostLP, ''),
            TRSupplier_Code = @TRSupplier_Code, ModifyDate = @ModifyDate
        WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Location = @Location AND Firm = @Firm
    ELSE IF @Action = 'TIMUPDATE'
        UPDATE APOS_TempRate SET Item_Description = @Item_Description, MRDDISC = @MRDDISC, MRD = @MRD,
            PMRDDISC = @PMRDDISC, PMRD = @PMRD, Rate_F = @Rate_F, Rate_S = @Rate_S, Rate_T = @Rate_T, Sale_Tax = @Sale_Tax,
            MFG_Date = @MFG_Date, Expiry_Date = @Expiry_Date, Pur_Cost = @Pur_Cost, Pur_Tax = @Pur_Tax, Pur_CostLP = NULLIF(@Pur_CostLP, ''),
            TRSupplier_Code = @TRSupplier_Code, ModifyDate = @ModifyDate
        WHERE Item_Code = @Item_Code AND MRP = @MRP AND POS_Code = @POS_Code AND Location = @Location AND Firm = @Firm
    ELSE IF @Action = 'TIDELETE'
        DELETE FROM APOS_TempRate WHERE Item_Code = @Item_Code AND POS_Code = @POS_Code AND Firm = @Firm
    ELSE IF @Action = 'TIMDELETE'
        DELETE FROM APOS_TempRate WHERE Item_Code = @Item_Code AND MRP = @MRP AND POS_Code = @POS_Code AND Firm = @Firm
END
GO

-- Callers: ItemMaster.Load.cs (PMITEMDESC: descriptions for auto-complete), ItemMaster.BindsAndCosts.cs
-- (PMMANUFACTURER), ItemMaster.ItemDetail.cs (PMSELECT: the item's row at a location), ItemMaster.Records.cs
-- (PMINSERT/PMUPDATE), ItemMaster.Delete.cs (PMDELETE). Writes APOS_PurchaseMaster, the item's
-- stock row per location.
CREATE PROCEDURE PURCHASEMASTERRECORD
    @Action nvarchar(50),
    @Item_Code nvarchar(200) = NULL, @Item_Description nvarchar(200) = NULL, @Item_PrintName nvarchar(200) = NULL,
    @Short_Code nvarchar(200) = NULL, @Alias_Name nvarchar(200) = NULL, @Brand nvarchar(200) = NULL,
    @Category nvarchar(200) = NULL, @Item_Group nvarchar(200) = NULL, @HSN nvarchar(200) = NULL, @UOM nvarchar(200) = NULL,
    @ActAltUOM nvarchar(200) = NULL, @AlterUOM nvarchar(200) = NULL, @UnitConversion decimal(18,3) = NULL,
    @BarCode nvarchar(200) = NULL, @BarCode_Print nvarchar(200) = NULL, @Manufacturer nvarchar(200) = NULL,
    @Tax nvarchar(200) = NULL, @Purchase_Cost decimal(18,2) = NULL, @Purchase_CostLP nvarchar(200) = NULL,
    @Opening_Balance decimal(18,3) = NULL, @QOH decimal(18,3) = NULL, @Free_Qty decimal(18,3) = NULL, @FQOH decimal(18,3) = NULL,
    @Expire nvarchar(200) = NULL, @SerialNo nvarchar(200) = NULL, @SerialNoGrp nvarchar(200) = NULL, @TrackInv bit = NULL,
    @MFG_Date datetime = NULL, @Expiry_Date datetime = NULL, @ReOrder_Qty nvarchar(200) = NULL, @ReOrder_Level nvarchar(200) = NULL,
    @Minimum_Level nvarchar(200) = NULL, @Maximum_Level nvarchar(200) = NULL, @MRP decimal(18,2) = NULL, @Active nvarchar(200) = NULL,
    @OpnRate nvarchar(200) = NULL, @CessPer decimal(18,2) = NULL, @Disc_Type nvarchar(200) = NULL, @IType nvarchar(200) = NULL,
    @RackLocation nvarchar(200) = NULL, @Supplier_Code nvarchar(200) = NULL, @MRDDISC nvarchar(200) = NULL, @MRD nvarchar(200) = NULL,
    @PMRDDISC nvarchar(200) = NULL, @PMRD nvarchar(200) = NULL, @Create_Date datetime = NULL, @CreateId nvarchar(200) = NULL,
    @CreateName nvarchar(200) = NULL, @Modify_Date datetime = NULL, @ModifyId nvarchar(200) = NULL, @ModifyName nvarchar(200) = NULL,
    @PRDIMAGE image = NULL, @Location nvarchar(200) = NULL, @Firm nvarchar(120) = NULL
AS
BEGIN
    IF @Action = 'PMITEMDESC'
        SELECT DISTINCT Item_Description FROM APOS_PurchaseMaster WHERE Firm = @Firm ORDER BY Item_Description
    ELSE IF @Action = 'PMMANUFACTURER'
        SELECT DISTINCT Manufacturer FROM APOS_PurchaseMaster WHERE Firm = @Firm AND Manufacturer IS NOT NULL AND Manufacturer <> '' ORDER BY Manufacturer
    ELSE IF @Action = 'PMSELECT'
        SELECT * FROM APOS_PurchaseMaster WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
    ELSE IF @Action = 'PMINSERT'
    BEGIN
        IF EXISTS (SELECT Item_Code FROM APOS_PurchaseMaster WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm)
            RETURN 1
        INSERT INTO APOS_PurchaseMaster (Item_Code, Item_Description, Item_PrintName, Short_Code, Alias_Name, Brand, Category,
            Item_Group, HSN, UOM, ActAltUOM, AlterUOM, UnitConversion, BarCode, BarCode_Print, Manufacturer, Tax, Purchase_Cost,
            Purchase_CostLP, Opening_Balance, QOH, Free_Qty, FQOH, Expire, SerialNo, SerialNoGrp, TrackInv, MFG_Date, Expiry_Date,
            ReOrder_Qty, ReOrder_Level, Minimum_Level, Maximum_Level, MRP, Active, OpnRate, CessPer, Disc_Type, IType, RackLocation,
            Supplier_Code, MRDDISC, MRD, PMRDDISC, PMRD, Create_Date, CreateId, CreateName, Modify_Date, ModifyId, ModifyName,
            PRDIMAGE, Location, Firm)
        VALUES (@Item_Code, @Item_Description, @Item_PrintName, @Short_Code, @Alias_Name, @Brand, @Category,
            @Item_Group, @HSN, @UOM, @ActAltUOM, @AlterUOM, @UnitConversion, @BarCode, @BarCode_Print, @Manufacturer, @Tax, @Purchase_Cost,
            NULLIF(@Purchase_CostLP, ''), @Opening_Balance, @QOH, @Free_Qty, @FQOH, @Expire, @SerialNo, @SerialNoGrp, @TrackInv, @MFG_Date, @Expiry_Date,
            NULLIF(@ReOrder_Qty, ''), NULLIF(@ReOrder_Level, ''), NULLIF(@Minimum_Level, ''), NULLIF(@Maximum_Level, ''), @MRP, @Active, @OpnRate, @CessPer, @Disc_Type, @IType, @RackLocation,
            @Supplier_Code, @MRDDISC, @MRD, @PMRDDISC, @PMRD, @Create_Date, @CreateId, @CreateName, @Modify_Date, @ModifyId, @ModifyName,
            @PRDIMAGE, @Location, @Firm)
    END
    ELSE IF @Action = 'PMUPDATE'
        -- A changed opening balance moves the stock (QOH, FQOH) by the difference; the creation stamp stays.
        UPDATE APOS_PurchaseMaster SET Item_Description = @Item_Description, Item_PrintName = @Item_PrintName,
            Short_Code = @Short_Code, Alias_Name = @Alias_Name, Brand = @Brand, Category = @Category, Item_Group = @Item_Group,
            HSN = @HSN, UOM = @UOM, ActAltUOM = @ActAltUOM, AlterUOM = @AlterUOM, UnitConversion = @UnitConversion,
            BarCode = @BarCode, BarCode_Print = @BarCode_Print, Manufacturer = @Manufacturer, Tax = @Tax,
            Purchase_Cost = @Purchase_Cost, Purchase_CostLP = NULLIF(@Purchase_CostLP, ''), Expire = @Expire, SerialNo = @SerialNo,
            SerialNoGrp = @SerialNoGrp, TrackInv = @TrackInv, MFG_Date = @MFG_Date, Expiry_Date = @Expiry_Date,
            ReOrder_Qty = NULLIF(@ReOrder_Qty, ''), ReOrder_Level = NULLIF(@ReOrder_Level, ''), Minimum_Level = NULLIF(@Minimum_Level, ''),
            Maximum_Level = NULLIF(@Maximum_Level, ''), MRP = @MRP, Active = @Active, OpnRate = @OpnRate, CessPer = @CessPer, Disc_Type = @Disc_Type, IType = @IType,
            RackLocation = @RackLocation, Supplier_Code = @Supplier_Code, MRDDISC = @MRDDISC, MRD = @MRD, PMRDDISC = @PMRDDISC,
            PMRD = @PMRD, Modify_Date = @Modify_Date, ModifyId = @ModifyId, ModifyName = @ModifyName, PRDIMAGE = @PRDIMAGE,
            QOH = ISNULL(QOH, 0) + @Opening_Balance - ISNULL(Opening_Balance, 0), FQOH = ISNULL(FQOH, 0) + @Opening_Balance - ISNULL(Opening_Balance, 0),
            Opening_Balance = @Opening_Balance
        WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
    ELSE IF @Action = 'PMDELETE'
        DELETE FROM APOS_PurchaseMaster WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
END
GO

-- Callers: ItemMaster.ItemDetail.cs (DISCOUNTSELECT: the item's discount row, reads Discount_Code, DiscAmt,
-- Discount), ItemMaster.Save.cs (DISCITEM*/DISCITEMFIXED*/DISCCATEGORY*/DISCGROUP* INSERT and UPDATE).
-- @Code is the item code (or the category / group code for the category and group actions).
CREATE PROCEDURE DISCOUNTRECORD
    @Action nvarchar(50),
    @Code nvarchar(200) = NULL, @Firm nvarchar(120) = NULL, @POS_Code nvarchar(200) = NULL,
    @Discount_Code nvarchar(200) = NULL, @Description nvarchar(200) = NULL, @Type nvarchar(200) = NULL,
    @Discount_Type nvarchar(200) = NULL, @DiscRange_From nvarchar(200) = NULL, @DiscRange_To nvarchar(200) = NULL,
    @From_Date datetime = NULL, @To_Date datetime = NULL, @From_Time datetime = NULL, @To_Time datetime = NULL,
    @Discount decimal(18,2) = NULL, @DiscAmt decimal(18,2) = NULL, @Discount_Flag nvarchar(200) = NULL,
    @Discount_Status nvarchar(200) = NULL, @Days nvarchar(200) = NULL, @Applicable_On nvarchar(200) = NULL,
    @Billed nvarchar(200) = NULL, @Free_Qty decimal(18,3) = NULL, @Free_Item nvarchar(200) = NULL,
    @Happy_Rate nvarchar(200) = NULL, @Off_Billed nvarchar(200) = NULL, @Off_Discount decimal(18,2) = NULL,
    @Off_DiscAmt decimal(18,2) = NULL, @Off_BilledS nvarchar(200) = NULL, @Off_DiscountS decimal(18,2) = NULL,
    @Off_DiscAmtS decimal(18,2) = NULL
AS
BEGIN
    DECLARE @Category nvarchar(200)
    DECLARE @Group_Code nvarchar(200)
    IF @Action = 'DISCOUNTSELECT'
    BEGIN
        SELECT Discount_Code, Discount, DiscAmt, Discount_Type, Description, POS_Code, Code
        FROM APOS_Discount_Master WHERE Code = @Code AND Firm = @Firm
        RETURN 0
    END
    IF @Action = 'DISCCATEGORYINSERT' OR @Action = 'DISCCATEGORYUPDATE'
        SET @Category = @Code
    IF @Action = 'DISCGROUPINSERT' OR @Action = 'DISCGROUPUPDATE'
        SET @Group_Code = @Code
    IF @Action = 'DISCITEMINSERT' OR @Action = 'DISCITEMFIXEDINSERT' OR @Action = 'DISCCATEGORYINSERT' OR @Action = 'DISCGROUPINSERT'
        INSERT INTO APOS_Discount_Master (POS_Code, Discount_Code, Description, Type, Discount_Type, DiscRange_From, DiscRange_To,
            From_Date, To_Date, From_Time, To_Time, Discount, DiscAmt, Discount_Flag, Discount_Status, Days, Applicable_On,
            Code, Category, Group_Code, Billed, Free_Qty, Free_Item, Happy_Rate, Off_Billed, Off_Discount, Off_DiscAmt,
            Off_BilledS, Off_DiscountS, Off_DiscAmtS, Active, Firm)
        VALUES (@POS_Code, @Discount_Code, @Description, @Type, @Discount_Type, @DiscRange_From, @DiscRange_To,
            @From_Date, @To_Date, @From_Time, @To_Time, @Discount, @DiscAmt, @Discount_Flag, @Discount_Status, @Days, @Applicable_On,
            @Code, @Category, @Group_Code, @Billed, @Free_Qty, @Free_Item, @Happy_Rate, @Off_Billed, @Off_Discount, @Off_DiscAmt,
            @Off_BilledS, @Off_DiscountS, @Off_DiscAmtS, 'Y', @Firm)
    ELSE IF @Action = 'DISCITEMUPDATE' OR @Action = 'DISCITEMFIXEDUPDATE' OR @Action = 'DISCCATEGORYUPDATE' OR @Action = 'DISCGROUPUPDATE'
        UPDATE APOS_Discount_Master SET Discount_Code = @Discount_Code, Description = @Description, Type = @Type,
            Discount_Type = @Discount_Type, DiscRange_From = @DiscRange_From, DiscRange_To = @DiscRange_To,
            From_Date = @From_Date, To_Date = @To_Date, From_Time = @From_Time, To_Time = @To_Time, Discount = @Discount,
            DiscAmt = @DiscAmt, Discount_Flag = @Discount_Flag, Discount_Status = @Discount_Status, Days = @Days,
            Applicable_On = @Applicable_On, Billed = ISNULL(@Billed, Billed), Free_Qty = ISNULL(@Free_Qty, Free_Qty),
            Free_Item = ISNULL(@Free_Item, Free_Item), Happy_Rate = ISNULL(@Happy_Rate, Happy_Rate)
        WHERE Code = @Code AND POS_Code = @POS_Code AND Firm = @Firm
END
GO
-- Callers: CustomerProfile.cs, ItemMaster.Load.cs. Returns the plan limits that CurrentDate copied
-- from the licensed cloud configuration (PCSNP_DBCONFIG) into AUTO_DBConfig, still encrypted (the
-- callers decrypt them with EDLicense): @TN = the allowed number of records of the kind in @Action
-- ('Customer' -> TOTCUST, 'Item' -> TOTITEM), @PLANTYPE and @DF as stored. No row: all NULL.
CREATE PROCEDURE SP_DBCONFIGCHECK
    @Action nvarchar(50),
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @TN varchar(120) = NULL OUTPUT,
    @PLANTYPE varchar(120) = NULL OUTPUT,
    @DF varchar(120) = NULL OUTPUT
AS
BEGIN
    SET @TN = NULL
    SET @PLANTYPE = NULL
    SET @DF = NULL
    IF @Action = 'Customer'
        SELECT TOP 1 @TN = TOTCUST, @PLANTYPE = PLANTYPE, @DF = DF FROM AUTO_DBConfig WHERE Firm = @Firm
    ELSE IF @Action = 'Item'
        SELECT TOP 1 @TN = TOTITEM, @PLANTYPE = PLANTYPE, @DF = DF FROM AUTO_DBConfig WHERE Firm = @Firm
END
GO

-- Callers: CustomerProfile.Save.cs ('Customer', before a new customer is saved), ItemMaster.Save.cs
-- ('Item', before a new item is saved). Gets the decrypted plan limit from SP_DBCONFIGCHECK and
-- answers @TEXTRETURN = 'Allow' only while the firm holds fewer records of that kind than @TN.
-- A missing or empty limit (the licence's ActiveDbConfig off, so CurrentDate copied no plan
-- into AUTO_DBConfig) sets no limit.
CREATE PROCEDURE SP_CHECKDBCONFIG
    @Action nvarchar(50),
    @TN varchar(120) = NULL,
    @PLANTYPE varchar(120) = NULL,
    @DF varchar(120) = NULL,
    @TranDate datetime = NULL,
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @TEXTRETURN varchar(45) = NULL OUTPUT
AS
BEGIN
    DECLARE @limit int
    DECLARE @count int
    SET @TEXTRETURN = 'Allow'
    IF @TN IS NULL OR LTRIM(RTRIM(@TN)) = ''
        RETURN 0
    SET @limit = CONVERT(int, @TN)
    SET @count = 0
    IF @Action = 'Customer'
        SELECT @count = COUNT(*) FROM APOS_Customer
    ELSE IF @Action = 'Item'
        SELECT @count = COUNT(*) FROM APOS_PurchaseMaster WHERE Firm = @Firm
    IF @count < @limit
        SET @TEXTRETURN = 'Allow'
    ELSE
        SET @TEXTRETURN = 'Limit Exceeded'
END
GO

-- Callers: BillOperation.Undo.cs (undo of a cancelled bill: the bill is live again, so each of its
-- lines leaves stock once more). Moves quantity on hand of one item by -quantity:
-- Action 1: the item's stock row at the location (APOS_PurchaseMaster): FQOH (all stock) and
--   QOH for a 'Billed' line, Free_Qty for a free line;
-- Action 2: the item's rows in the item master (APOS_Item_Master) at the location, the same way;
-- Action 3: the MRP-wise row (APOS_TempRate) of the line's MRP;
-- Actions 4 and 5 (once per bill, item code only): no stock row may stay below zero in
--   APOS_PurchaseMaster (4) and APOS_TempRate (5).
CREATE PROCEDURE SP_MANAGEQOH
    @Action nvarchar(10),
    @Item_Code nvarchar(200) = NULL, @Item_Desc nvarchar(200) = NULL,
    @imfqoh decimal(18,3) = NULL, @imqoh decimal(18,3) = NULL, @imfreeqty decimal(18,3) = NULL,
    @ItemType nvarchar(50) = NULL, @MRP decimal(18,2) = NULL, @TypeSet nvarchar(50) = NULL,
    @UChildType nvarchar(50) = NULL, @SameMRP nvarchar(50) = NULL,
    @Location nvarchar(200) = NULL, @Firm nvarchar(120) = NULL
AS
BEGIN
    IF @Action = '1'
    BEGIN
        IF @ItemType = 'Billed'
            UPDATE APOS_PurchaseMaster SET FQOH = ISNULL(FQOH, 0) - ISNULL(@imfqoh, 0), QOH = ISNULL(QOH, 0) - ISNULL(@imqoh, 0)
            WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
        ELSE
            UPDATE APOS_PurchaseMaster SET FQOH = ISNULL(FQOH, 0) - ISNULL(@imfqoh, 0), Free_Qty = ISNULL(Free_Qty, 0) - ISNULL(@imfreeqty, 0)
            WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
    END
    ELSE IF @Action = '2'
    BEGIN
        IF @ItemType = 'Billed'
            UPDATE APOS_Item_Master SET FQOH = ISNULL(FQOH, 0) - ISNULL(@imfqoh, 0), QOH = ISNULL(QOH, 0) - ISNULL(@imqoh, 0)
            WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
        ELSE
            UPDATE APOS_Item_Master SET FQOH = ISNULL(FQOH, 0) - ISNULL(@imfqoh, 0), Free_Qty = ISNULL(Free_Qty, 0) - ISNULL(@imfreeqty, 0)
            WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
    END
    ELSE IF @Action = '3'
    BEGIN
        IF @ItemType = 'Billed'
            UPDATE APOS_TempRate SET QOH = ISNULL(QOH, 0) - ISNULL(@imqoh, 0)
            WHERE Item_Code = @Item_Code AND MRP = @MRP AND Location = @Location AND Firm = @Firm
        ELSE
            UPDATE APOS_TempRate SET Free_Qty = ISNULL(Free_Qty, 0) - ISNULL(@imfreeqty, 0)
            WHERE Item_Code = @Item_Code AND MRP = @MRP AND Location = @Location AND Firm = @Firm
    END
    ELSE IF @Action = '4'
        UPDATE APOS_PurchaseMaster SET QOH = 0 WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm AND QOH < 0
    ELSE IF @Action = '5'
        UPDATE APOS_TempRate SET QOH = 0 WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm AND QOH < 0
END
GO

-- Callers: BillOperation.Undo.cs for set items (TypeSet 'SET' and UChildType not '1'): the set's
-- child items (AUTO_CHILDITEM rows whose Child_ItemCode is the set's code) leave stock by
-- quantity x Child_Quantity. Action 1: the children's own QOH in AUTO_CHILDITEM; Action 2: the
-- set's stock row in APOS_PurchaseMaster, as SP_MANAGEQOH action 1.
CREATE PROCEDURE SP_MANAGESETQOH
    @Action nvarchar(10),
    @Item_Code nvarchar(200) = NULL, @Item_Desc nvarchar(200) = NULL,
    @imfqoh decimal(18,3) = NULL, @imqoh decimal(18,3) = NULL, @imfreeqty decimal(18,3) = NULL,
    @ItemType nvarchar(50) = NULL, @MRP decimal(18,2) = NULL, @TypeSet nvarchar(50) = NULL,
    @UChildType nvarchar(50) = NULL, @SameMRP nvarchar(50) = NULL,
    @Location nvarchar(200) = NULL, @Firm nvarchar(120) = NULL
AS
BEGIN
    IF @Action = '1'
        UPDATE AUTO_CHILDITEM SET QOH = ISNULL(QOH, 0) - ISNULL(@imqoh, 0) * ISNULL(Child_Quantity, 1)
        WHERE Child_ItemCode = @Item_Code AND Location = @Location AND Firm = @Firm
    ELSE IF @Action = '2'
        UPDATE APOS_PurchaseMaster SET FQOH = ISNULL(FQOH, 0) - ISNULL(@imfqoh, 0), QOH = ISNULL(QOH, 0) - ISNULL(@imqoh, 0)
        WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
END
GO

-- Callers: BillOperation.Cancel.cs (bill cancellation: every line of bill @Bill_No goes back into
-- stock). Action 1: APOS_PurchaseMaster (FQOH, and QOH or Free_Qty by the line's Type);
-- Action 2: APOS_Item_Master of the bill's POS; Action 3: the MRP-wise rows in APOS_TempRate;
-- Actions 4 and 5 (item code only): no stock row stays below zero, as in SP_MANAGEQOH.
-- Lines are read from APOS_Billing (Quantity, Item_Code, MRP, Type 'Billed' or free).
CREATE PROCEDURE SP_MANAGEBBMQOH
    @Action nvarchar(10),
    @Bill_No nvarchar(200) = NULL, @TypeSet nvarchar(50) = NULL, @UChildType nvarchar(50) = NULL,
    @SameMRP nvarchar(50) = NULL, @MachName nvarchar(200) = NULL, @POS_Code nvarchar(200) = NULL,
    @Location nvarchar(200) = NULL, @Session nvarchar(12) = NULL, @Firm nvarchar(120) = NULL,
    @Item_Code nvarchar(200) = NULL, @ItemType nvarchar(50) = NULL
AS
BEGIN
    IF @Action = '1'
    BEGIN
        UPDATE APOS_PurchaseMaster SET
            FQOH = ISNULL(FQOH, 0) + ISNULL((SELECT SUM(B.Quantity) FROM APOS_Billing B WHERE B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Item_Code = APOS_PurchaseMaster.Item_Code), 0),
            QOH = ISNULL(QOH, 0) + ISNULL((SELECT SUM(B.Quantity) FROM APOS_Billing B WHERE B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Item_Code = APOS_PurchaseMaster.Item_Code AND ISNULL(B.Type, 'Billed') = 'Billed'), 0),
            Free_Qty = ISNULL(Free_Qty, 0) + ISNULL((SELECT SUM(B.Quantity) FROM APOS_Billing B WHERE B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Item_Code = APOS_PurchaseMaster.Item_Code AND ISNULL(B.Type, 'Billed') <> 'Billed'), 0)
        WHERE Location = @Location AND Firm = @Firm
          AND Item_Code IN (SELECT Item_Code FROM APOS_Billing WHERE Bill_No = @Bill_No AND POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm)
    END
    ELSE IF @Action = '2'
    BEGIN
        UPDATE APOS_Item_Master SET
            FQOH = ISNULL(FQOH, 0) + ISNULL((SELECT SUM(B.Quantity) FROM APOS_Billing B WHERE B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Item_Code = APOS_Item_Master.Item_Code), 0),
            QOH = ISNULL(QOH, 0) + ISNULL((SELECT SUM(B.Quantity) FROM APOS_Billing B WHERE B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Item_Code = APOS_Item_Master.Item_Code AND ISNULL(B.Type, 'Billed') = 'Billed'), 0)
        WHERE POS_Code = @POS_Code AND Firm = @Firm
          AND Item_Code IN (SELECT Item_Code FROM APOS_Billing WHERE Bill_No = @Bill_No AND POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm)
    END
    ELSE IF @Action = '3'
    BEGIN
        UPDATE APOS_TempRate SET
            QOH = ISNULL(QOH, 0) + ISNULL((SELECT SUM(B.Quantity) FROM APOS_Billing B WHERE B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Item_Code = APOS_TempRate.Item_Code AND B.MRP = APOS_TempRate.MRP), 0)
        WHERE Location = @Location AND Firm = @Firm
          AND Item_Code IN (SELECT Item_Code FROM APOS_Billing WHERE Bill_No = @Bill_No AND POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm)
    END
    ELSE IF @Action = '4'
        UPDATE APOS_PurchaseMaster SET QOH = 0 WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm AND QOH < 0
    ELSE IF @Action = '5'
        UPDATE APOS_TempRate SET QOH = 0 WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm AND QOH < 0
END
GO

-- Callers: BillOperation.Cancel.cs for set bills: the set items' children come back into stock.
-- Action 1: AUTO_CHILDITEM QOH of the children of every set sold on the bill;
-- Action 2: the sets' own rows in APOS_PurchaseMaster.
CREATE PROCEDURE SP_MANAGESETBBMQOH
    @Action nvarchar(10),
    @Bill_No nvarchar(200) = NULL, @TypeSet nvarchar(50) = NULL, @UChildType nvarchar(50) = NULL,
    @SameMRP nvarchar(50) = NULL, @MachName nvarchar(200) = NULL, @POS_Code nvarchar(200) = NULL,
    @Location nvarchar(200) = NULL, @Session nvarchar(12) = NULL, @Firm nvarchar(120) = NULL
AS
BEGIN
    IF @Action = '1'
        UPDATE AUTO_CHILDITEM SET
            QOH = ISNULL(QOH, 0) + ISNULL(Child_Quantity, 1) * ISNULL((SELECT SUM(B.Quantity) FROM APOS_Billing B WHERE B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Item_Code = AUTO_CHILDITEM.Child_ItemCode), 0)
        WHERE Location = @Location AND Firm = @Firm
          AND Child_ItemCode IN (SELECT Item_Code FROM APOS_Billing WHERE Bill_No = @Bill_No AND POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm)
    ELSE IF @Action = '2'
        UPDATE APOS_PurchaseMaster SET
            FQOH = ISNULL(FQOH, 0) + ISNULL((SELECT SUM(B.Quantity) FROM APOS_Billing B WHERE B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Item_Code = APOS_PurchaseMaster.Item_Code), 0),
            QOH = ISNULL(QOH, 0) + ISNULL((SELECT SUM(B.Quantity) FROM APOS_Billing B WHERE B.Bill_No = @Bill_No AND B.POS_Code = @POS_Code AND B.Session = @Session AND B.Firm = @Firm AND B.Item_Code = APOS_PurchaseMaster.Item_Code), 0)
        WHERE Location = @Location AND Firm = @Firm
          AND Item_Code IN (SELECT Item_Code FROM APOS_Billing WHERE Bill_No = @Bill_No AND POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm)
END
GO

-- Callers: PhysicalStock.cs (Action 1: before a count is posted the item's stock row is cleared,
-- quantities "0"), ItemMaster.Delete.cs (Action 2: the counted / opening quantity becomes the stock).
-- Sets (not moves) the item's stock row in APOS_PurchaseMaster.
CREATE PROCEDURE SP_MANAGEPHYSTOCKQOH
    @Action nvarchar(10),
    @Item_Code nvarchar(200) = NULL,
    @imfqoh decimal(18,3) = NULL, @imqoh decimal(18,3) = NULL, @imfreeqty decimal(18,3) = NULL,
    @ItemType nvarchar(50) = NULL, @MRP decimal(18,2) = NULL, @SameMRP nvarchar(50) = NULL,
    @MachName nvarchar(200) = NULL, @Location nvarchar(200) = NULL, @Firm nvarchar(120) = NULL
AS
BEGIN
    IF @Action = '1'
        UPDATE APOS_PurchaseMaster SET QOH = ISNULL(@imqoh, 0), FQOH = ISNULL(@imfqoh, 0), Free_Qty = ISNULL(@imfreeqty, 0)
        WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
    ELSE IF @Action = '2'
        UPDATE APOS_PurchaseMaster SET QOH = ISNULL(@imqoh, 0), FQOH = ISNULL(@imfqoh, 0)
        WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm
END
GO

-- Callers: ItemMaster.Delete.cs, PhysicalStock.cs. The MRP-wise counterpart of SP_MANAGEPHYSTOCKQOH:
-- sets QOH of the item's APOS_TempRate row of @MRP to the counted quantity (Action 1). Action 2
-- first clears the item's other MRP rows when one MRP is kept for the item (@SameMRP 'True').
CREATE PROCEDURE SP_MANAGEFPHYSTOCKQOH
    @Action nvarchar(10),
    @Item_Code nvarchar(200) = NULL,
    @imfqoh decimal(18,3) = NULL, @imqoh decimal(18,3) = NULL, @imfreeqty decimal(18,3) = NULL,
    @ItemType nvarchar(50) = NULL, @MRP decimal(18,2) = NULL, @SameMRP nvarchar(50) = NULL,
    @MachName nvarchar(200) = NULL, @Location nvarchar(200) = NULL, @Firm nvarchar(120) = NULL
AS
BEGIN
    IF @Action = '2' AND @SameMRP = 'True'
        UPDATE APOS_TempRate SET QOH = 0 WHERE Item_Code = @Item_Code AND Location = @Location AND Firm = @Firm AND MRP <> @MRP
    UPDATE APOS_TempRate SET QOH = ISNULL(@imqoh, 0)
    WHERE Item_Code = @Item_Code AND MRP = @MRP AND Location = @Location AND Firm = @Firm
END
GO
-- Callers: BillOperation.cs (GETVOUCHERSERIES when a voucher is started; GETVOUCHERCURRSERIES from BillOperation.Settle.cs at save). Returns the number the next document of the series will get (Prefix +
-- Reference_No of the APOS_Transaction_Type row set up in RefNoSetup) without taking it. No row: NULL.

CREATE PROCEDURE GETVOUCHERSERIES
    @Transaction_Description nvarchar(200),
    @Transaction_Location nvarchar(200) = NULL,
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrSeries = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND (Session = @Session OR LTrnType = 'All') AND Firm = @Firm
    IF @Ref IS NULL
        RETURN 0
    SET @CurrSeries = ISNULL(@Prefix, '') + @Ref
END
GO

-- Callers: BillOperation.cs (GETVOUCHERSERIES when a voucher is started; GETVOUCHERCURRSERIES from BillOperation.Settle.cs at save). Takes the series number at save time: returns Prefix + Reference_No of the
-- APOS_Transaction_Type row (set up in RefNoSetup) and advances Reference_No by one, keeping its width.

CREATE PROCEDURE GETVOUCHERCURRSERIES
    @Transaction_Description nvarchar(200),
    @Transaction_Location nvarchar(200) = NULL,
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrNo = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND (Session = @Session OR LTrnType = 'All') AND Firm = @Firm
    IF @Ref IS NULL
        RETURN 0
    SET @CurrNo = ISNULL(@Prefix, '') + @Ref
    IF LTRIM(RTRIM(@Ref)) = ''
        RETURN 0
    DECLARE @Next nvarchar(200)
    SET @Next = CONVERT(nvarchar(200), CONVERT(bigint, @Ref) + 1)
    WHILE LEN(@Next) < LEN(@Ref)
        SET @Next = '0' + @Next
    UPDATE APOS_Transaction_Type SET Reference_No = @Next
    WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND (Session = @Session OR LTrnType = 'All') AND Firm = @Firm
END
GO

-- Callers: DayBookMngt.cs. Returns the number the next document of the series will get (Prefix +
-- Reference_No of the APOS_Transaction_Type row set up in RefNoSetup) without taking it. No row: NULL.

CREATE PROCEDURE GETRECEIPTSERIES
    @Transaction_Description nvarchar(200),
    @Transaction_Location nvarchar(200) = NULL,
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrSeries = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND (Session = @Session OR LTrnType = 'All') AND Firm = @Firm
    IF @Ref IS NULL
        RETURN 0
    SET @CurrSeries = ISNULL(@Prefix, '') + @Ref
END
GO

-- Callers: DayBookMngt.cs. Takes the series number at save time: returns Prefix + Reference_No of the
-- APOS_Transaction_Type row (set up in RefNoSetup) and advances Reference_No by one, keeping its width.

CREATE PROCEDURE GETRECEIPTCURRSERIES
    @Transaction_Description nvarchar(200),
    @Transaction_Location nvarchar(200) = NULL,
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrNo = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND (Session = @Session OR LTrnType = 'All') AND Firm = @Firm
    IF @Ref IS NULL
        RETURN 0
    SET @CurrNo = ISNULL(@Prefix, '') + @Ref
    IF LTRIM(RTRIM(@Ref)) = ''
        RETURN 0
    DECLARE @Next nvarchar(200)
    SET @Next = CONVERT(nvarchar(200), CONVERT(bigint, @Ref) + 1)
    WHILE LEN(@Next) < LEN(@Ref)
        SET @Next = '0' + @Next
    UPDATE APOS_Transaction_Type SET Reference_No = @Next
    WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND (Session = @Session OR LTrnType = 'All') AND Firm = @Firm
END
GO

-- Callers: DayBookMngt.cs. Returns the number the next document of the series will get (Prefix +
-- Reference_No of the APOS_Transaction_Type row set up in RefNoSetup) without taking it. No row: NULL.

CREATE PROCEDURE GETPAYMENTSERIES
    @Transaction_Description nvarchar(200),
    @Transaction_Location nvarchar(200) = NULL,
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrSeries = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND (Session = @Session OR LTrnType = 'All') AND Firm = @Firm
    IF @Ref IS NULL
        RETURN 0
    SET @CurrSeries = ISNULL(@Prefix, '') + @Ref
END
GO

-- Callers: DayBookMngt.cs. Takes the series number at save time: returns Prefix + Reference_No of the
-- APOS_Transaction_Type row (set up in RefNoSetup) and advances Reference_No by one, keeping its width.

CREATE PROCEDURE GETPAYMENTCURRSERIES
    @Transaction_Description nvarchar(200),
    @Transaction_Location nvarchar(200) = NULL,
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrNo = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND (Session = @Session OR LTrnType = 'All') AND Firm = @Firm
    IF @Ref IS NULL
        RETURN 0
    SET @CurrNo = ISNULL(@Prefix, '') + @Ref
    IF LTRIM(RTRIM(@Ref)) = ''
        RETURN 0
    DECLARE @Next nvarchar(200)
    SET @Next = CONVERT(nvarchar(200), CONVERT(bigint, @Ref) + 1)
    WHILE LEN(@Next) < LEN(@Ref)
        SET @Next = '0' + @Next
    UPDATE APOS_Transaction_Type SET Reference_No = @Next
    WHERE Transaction_Description = @Transaction_Description AND Transaction_Location = @Transaction_Location AND (Session = @Session OR LTrnType = 'All') AND Firm = @Firm
END
GO

-- Callers: ItemMaster.BindsAndCosts.cs. Returns the number the next document of the series will get (Prefix +
-- Reference_No of the APOS_Transaction_Type row set up in RefNoSetup) without taking it. No row: NULL.

CREATE PROCEDURE GETITEMSERIES
    @Transaction_Description nvarchar(200),
    @Firm nvarchar(120) = NULL,
    @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrSeries = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description AND Firm = @Firm
    IF @Ref IS NULL
        RETURN 0
    SET @CurrSeries = ISNULL(@Prefix, '') + @Ref
END
GO

-- Callers: ItemMaster.BindsAndCosts.cs. Takes the series number at save time: returns Prefix + Reference_No of the
-- APOS_Transaction_Type row (set up in RefNoSetup) and advances Reference_No by one, keeping its width.

CREATE PROCEDURE GETITEMCURRSERIES
    @Transaction_Description nvarchar(200),
    @Firm nvarchar(120) = NULL,
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrNo = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description AND Firm = @Firm
    IF @Ref IS NULL
        RETURN 0
    SET @CurrNo = ISNULL(@Prefix, '') + @Ref
    IF LTRIM(RTRIM(@Ref)) = ''
        RETURN 0
    DECLARE @Next nvarchar(200)
    SET @Next = CONVERT(nvarchar(200), CONVERT(bigint, @Ref) + 1)
    WHILE LEN(@Next) < LEN(@Ref)
        SET @Next = '0' + @Next
    UPDATE APOS_Transaction_Type SET Reference_No = @Next
    WHERE Transaction_Description = @Transaction_Description AND Firm = @Firm
END
GO

-- Callers: CustomerProfile.Series.cs. Returns the number the next document of the series will get (Prefix +
-- Reference_No of the APOS_Transaction_Type row set up in RefNoSetup) without taking it. No row: NULL.

CREATE PROCEDURE GETCUSTSERIES
    @Transaction_Description nvarchar(200),
    @CurrSeries varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrSeries = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description
    IF @Ref IS NULL
        RETURN 0
    SET @CurrSeries = ISNULL(@Prefix, '') + @Ref
END
GO

-- Callers: CustomerProfile.Series.cs. Takes the series number at save time: returns Prefix + Reference_No of the
-- APOS_Transaction_Type row (set up in RefNoSetup) and advances Reference_No by one, keeping its width.

CREATE PROCEDURE GETCUSTCURRSERIES
    @Transaction_Description nvarchar(200),
    @CurrNo varchar(30) = NULL OUTPUT
AS
BEGIN
    DECLARE @Prefix nvarchar(200)
    DECLARE @Ref nvarchar(200)
    SET @CurrNo = NULL
    SELECT TOP 1 @Prefix = Prefix, @Ref = Reference_No FROM APOS_Transaction_Type
    WHERE Transaction_Description = @Transaction_Description
    IF @Ref IS NULL
        RETURN 0
    SET @CurrNo = ISNULL(@Prefix, '') + @Ref
    IF LTRIM(RTRIM(@Ref)) = ''
        RETURN 0
    DECLARE @Next nvarchar(200)
    SET @Next = CONVERT(nvarchar(200), CONVERT(bigint, @Ref) + 1)
    WHILE LEN(@Next) < LEN(@Ref)
        SET @Next = '0' + @Next
    UPDATE APOS_Transaction_Type SET Reference_No = @Next
    WHERE Transaction_Description = @Transaction_Description
END
GO
-- Callers: WhatsAppIntialization.cs, Class/SMSBULK.cs. Returns the message type marked as the
-- default (@DefMsg '1') in AUTO_ConfigApi.
CREATE PROCEDURE CALLDEFAULTMSGTYPE
    @DefMsg varchar(10) = NULL,
    @DEFMSGTYPE varchar(50) = NULL OUTPUT
AS
BEGIN
    SET @DEFMSGTYPE = NULL
    SELECT TOP 1 @DEFMSGTYPE = MessageType FROM AUTO_ConfigApi WHERE DefMsg = @DefMsg
END
GO

-- Callers: WhatsAppIntialization.cs, Class/SMSBULK.cs, Class/SMSSUPPCUSTBALANCE.cs,
-- Class/SMSWHATSAPP.cs. Returns the gateway URL (with the tokens @MobileNo and @Message) of the
-- enabled API of that message type and API type ('SMS Bulk', 'SMS WhatsApp').
CREATE PROCEDURE CALLSMSAPI
    @MessageType varchar(50) = NULL,
    @APIType nvarchar(50) = NULL,
    @IsEnabled varchar(10) = NULL,
    @SMSAPI varchar(1050) = NULL OUTPUT
AS
BEGIN
    SET @SMSAPI = NULL
    SELECT TOP 1 @SMSAPI = SMSAPI FROM AUTO_ConfigApi
    WHERE MessageType = @MessageType AND APIType = @APIType AND IsEnabled = @IsEnabled
END
GO

-- Callers: ItemMaster.ItemDetail.cs. Finds the item typed in the code box by code, bar code, short code or
-- description among the active items at the location: @ICODE = its code and @TEXTRETURN NULL;
-- not found: @TEXTRETURN holds the reason.
CREATE PROCEDURE ITEMCODEMASTERSEARCH
    @Item_Code nvarchar(200) = NULL, @BarCode nvarchar(200) = NULL, @Short_Code nvarchar(200) = NULL,
    @Item_Description nvarchar(200) = NULL, @Active nvarchar(10) = NULL,
    @Location nvarchar(200) = NULL, @Firm nvarchar(120) = NULL,
    @ICODE varchar(20) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    SET @ICODE = NULL
    SET @TEXTRETURN = NULL
    SELECT TOP 1 @ICODE = Item_Code FROM APOS_PurchaseMaster
    WHERE Location = @Location AND Firm = @Firm AND ISNULL(Active, 'Y') = @Active
      AND (Item_Code = @Item_Code OR BarCode = @BarCode OR Short_Code = @Short_Code OR Item_Description = @Item_Description)
    IF @ICODE IS NULL
        SET @TEXTRETURN = 'Item Code not found or not active'
END
GO

-- Callers: PhysicalStock.cs. As ITEMCODEMASTERSEARCH, over the item master of the POS chosen on the
-- physical stock screen (its @Location is the POS code).
CREATE PROCEDURE ITEMCODEINVENTORYSEARCH
    @Item_Code nvarchar(200) = NULL, @BarCode nvarchar(200) = NULL, @Short_Code nvarchar(200) = NULL,
    @Item_Description nvarchar(200) = NULL, @Active nvarchar(10) = NULL,
    @Location nvarchar(200) = NULL, @Firm nvarchar(120) = NULL,
    @ICODE varchar(20) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    SET @ICODE = NULL
    SET @TEXTRETURN = NULL
    SELECT TOP 1 @ICODE = Item_Code FROM APOS_Item_Master
    WHERE (POS_Code = @Location OR Location = @Location) AND Firm = @Firm AND ISNULL(Active, 'Y') = @Active
      AND (Item_Code = @Item_Code OR BarCode = @BarCode OR Short_Code = @Short_Code OR Description = @Item_Description)
    IF @ICODE IS NULL
        SET @TEXTRETURN = 'Item Code not found or not active'
END
GO

-- Callers: CustomerProfile.Tabs.cs. Action 1 saves the opening balance of a customer (@OpnType
-- 'Customer') for the session, Action 2 deletes it. @result tells what was done.
CREATE PROCEDURE SP_OPNBAL_MASTER
    @Action nvarchar(10),
    @OpnType nvarchar(50) = NULL, @OpnSCCode nvarchar(200) = NULL, @OpnBalType nvarchar(10) = NULL,
    @OpnBal decimal(18,2) = NULL, @OpnSession nvarchar(12) = NULL, @OpnFirm nvarchar(120) = NULL,
    @result varchar(50) = NULL OUTPUT
AS
BEGIN
    IF @Action = '1'
    BEGIN
        IF EXISTS (SELECT OpnSCCode FROM APOS_OpeningBalance WHERE OpnType = @OpnType AND OpnSCCode = @OpnSCCode AND OpnSession = @OpnSession AND OpnFirm = @OpnFirm)
        BEGIN
            UPDATE APOS_OpeningBalance SET OpnBalType = @OpnBalType, OpnBal = @OpnBal
            WHERE OpnType = @OpnType AND OpnSCCode = @OpnSCCode AND OpnSession = @OpnSession AND OpnFirm = @OpnFirm
            SET @result = 'Updated'
        END
        ELSE
        BEGIN
            INSERT INTO APOS_OpeningBalance (OpnType, OpnSCCode, OpnBalType, OpnBal, OpnSession, OpnFirm)
            VALUES (@OpnType, @OpnSCCode, @OpnBalType, @OpnBal, @OpnSession, @OpnFirm)
            SET @result = 'Saved'
        END
    END
    ELSE IF @Action = '2'
    BEGIN
        DELETE FROM APOS_OpeningBalance WHERE OpnType = @OpnType AND OpnSCCode = @OpnSCCode AND OpnSession = @OpnSession AND OpnFirm = @OpnFirm
        SET @result = 'Deleted'
    END
END
GO

-- Callers: CustomerProfile.Tabs.cs. Returns the saved opening balance type and amount of a
-- customer; none saved: '' and 0 (the caller converts @GBalAmt to decimal) and a reason.
CREATE PROCEDURE OPNBALSEARCH
    @Action nvarchar(10) = NULL,
    @OpnType nvarchar(50) = NULL, @OpnSCCode nvarchar(200) = NULL,
    @OpnSession nvarchar(12) = NULL, @OpnFirm nvarchar(120) = NULL,
    @GBalType varchar(10) = NULL OUTPUT,
    @GBalAmt decimal(15,2) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    SET @GBalType = NULL
    SET @GBalAmt = NULL
    SET @TEXTRETURN = NULL
    SELECT TOP 1 @GBalType = OpnBalType, @GBalAmt = OpnBal FROM APOS_OpeningBalance
    WHERE OpnType = @OpnType AND OpnSCCode = @OpnSCCode AND OpnSession = @OpnSession AND OpnFirm = @OpnFirm
    IF @GBalAmt IS NULL
    BEGIN
        SET @GBalType = ''
        SET @GBalAmt = 0
        SET @TEXTRETURN = 'No opening balance'
    END
END
GO

-- Callers: CustomerProfile.Save.cs (before a customer is saved). When the customer being saved is
-- made the default one (@DefaultCust 'Yes' / 'Y' / 'True'), no other customer stays default.
CREATE PROCEDURE CUSTOMERDEFAULTUPDATE
    @Action nvarchar(50) = NULL,
    @DefaultCust nvarchar(50) = NULL
AS
BEGIN
    IF @Action = 'DEFAULTUPDATE' AND (@DefaultCust = 'Yes' OR @DefaultCust = 'Y' OR @DefaultCust = 'True')
        UPDATE APOS_Customer SET DefCust = 'No' WHERE DefCust = @DefaultCust
END
GO

-- Callers: CustomerProfile.CardAndMobile.cs. Finds a customer that is not @Cust_Status ('InActive') by card
-- (identifier) or mobile number, or by code; returns its fields, @TEXTRETURN NULL. Not found:
-- @TEXTRETURN holds the reason.
CREATE PROCEDURE CUSTMOBILECARDSEARCH
    @Cust_Code nvarchar(200) = NULL,
    @Cust_CardMobileNo nvarchar(200) = NULL,
    @Cust_Status nvarchar(50) = NULL,
    @GTitle varchar(20) = NULL OUTPUT, @GCust_Name varchar(120) = NULL OUTPUT, @GCust_FName varchar(48) = NULL OUTPUT,
    @GCust_AdmNo varchar(30) = NULL OUTPUT, @GCust_School varchar(110) = NULL OUTPUT, @GCust_Class varchar(48) = NULL OUTPUT,
    @GCust_Section varchar(48) = NULL OUTPUT, @GCust_Code varchar(20) = NULL OUTPUT, @GCust_MobileNo varchar(20) = NULL OUTPUT,
    @GCust_Identifier varchar(20) = NULL OUTPUT, @GCust_TINNO varchar(20) = NULL OUTPUT, @GCust_Address varchar(120) = NULL OUTPUT,
    @GCust_City varchar(90) = NULL OUTPUT, @GCust_State varchar(90) = NULL OUTPUT, @GCust_StateCode varchar(8) = NULL OUTPUT,
    @GCust_Country varchar(90) = NULL OUTPUT, @GCust_EmailId varchar(100) = NULL OUTPUT, @GValue varchar(20) = NULL OUTPUT,
    @GPoint varchar(20) = NULL OUTPUT, @GMember_Type varchar(25) = NULL OUTPUT, @GCust_StateType varchar(25) = NULL OUTPUT,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    SET @GCust_Code = NULL
    SET @TEXTRETURN = NULL
    SELECT TOP 1 @GTitle = Title, @GCust_Name = Cust_Name, @GCust_FName = Cust_FName, @GCust_AdmNo = Cust_AdmNo,
        @GCust_School = Cust_School, @GCust_Class = Cust_Class, @GCust_Section = Cust_Section, @GCust_Code = Cust_Code,
        @GCust_MobileNo = Cust_MobileNo, @GCust_Identifier = Cust_Identifier, @GCust_TINNO = Cust_TINNO,
        @GCust_Address = Cust_Address, @GCust_City = Cust_City, @GCust_State = Cust_State, @GCust_StateCode = Cust_StateCode,
        @GCust_Country = Cust_Country, @GCust_EmailId = Cust_EmailId, @GValue = CONVERT(varchar(20), Value),
        @GPoint = CONVERT(varchar(20), Point), @GMember_Type = Member_Type, @GCust_StateType = Cust_StateType
    FROM APOS_Customer
    WHERE ISNULL(Cust_Status, '') <> @Cust_Status
      AND (Cust_Code = @Cust_Code OR Cust_MobileNo = @Cust_CardMobileNo OR Cust_Identifier = @Cust_CardMobileNo)
    IF @GCust_Code IS NULL
        SET @TEXTRETURN = 'Customer not found'
END
GO

-- Callers: ItemMaster.Delete.cs (before an item is deleted; a returned row means the item has been
-- transacted and may not be deleted). Returns one row naming the first kind of document that
-- holds the item; none: an empty result.
CREATE PROCEDURE SP_ASSNTNTI_DELETEITEM
    @ItemCode nvarchar(200),
    @ItemSearchType nvarchar(10) = NULL,
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL
AS
BEGIN
    DECLARE @Doc nvarchar(50)
    SET @Doc = NULL
    IF EXISTS (SELECT Item_Code FROM APOS_Billing WHERE Item_Code = @ItemCode AND Firm = @Firm) SET @Doc = 'Bill'
    ELSE IF EXISTS (SELECT Item_Code FROM APOS_PurchaseEntry WHERE Item_Code = @ItemCode AND Firm = @Firm) SET @Doc = 'Purchase'
    ELSE IF EXISTS (SELECT Item_Code FROM APOS_Wastage WHERE Item_Code = @ItemCode AND Firm = @Firm) SET @Doc = 'Wastage'
    ELSE IF EXISTS (SELECT Item_Code FROM APOS_Return WHERE Item_Code = @ItemCode AND Firm = @Firm) SET @Doc = 'Return'
    ELSE IF EXISTS (SELECT Item_Code FROM APOS_Transfer_Issue WHERE Item_Code = @ItemCode AND Firm = @Firm) SET @Doc = 'Transfer Issue'
    ELSE IF EXISTS (SELECT Item_Code FROM APOS_Transfer_Receipt WHERE Item_Code = @ItemCode AND Firm = @Firm) SET @Doc = 'Transfer Receipt'
    ELSE IF EXISTS (SELECT Item_Code FROM APOS_Transfer_Internal WHERE Item_Code = @ItemCode AND Firm = @Firm) SET @Doc = 'Transfer Internal'
    IF @Doc IS NOT NULL
        SELECT @Doc AS DocType, @ItemCode AS Item_Code
    ELSE
        SELECT 'None' AS DocType, Item_Code FROM APOS_Billing WHERE 1 = 0
END
GO

-- Callers: RefNoSetup.cs (before a series is saved). Tells whether the reference @CurrRefNo is
-- already used by a document of the kind the APOS_PreTransactionType row names (@CheckTableType
-- is the document table; @CheckPos / @CheckLocation / @CheckSsn / @CheckFirm = 'Y' restrict the
-- check to the series' POS or location (@TranLoc), session and firm). Used: @TEXTRETURN says so;
-- free or a table this procedure does not know: NULL. (No dynamic SQL: one branch per table.)
CREATE PROCEDURE SP_CHECKTRANNO
    @CheckTableType nvarchar(200) = NULL, @CheckColumnType nvarchar(200) = NULL,
    @CheckColumnPos nvarchar(200) = NULL, @CheckColumnLoc nvarchar(200) = NULL,
    @CheckPos nvarchar(10) = NULL, @CheckLocation nvarchar(10) = NULL, @CheckSsn nvarchar(10) = NULL,
    @CheckFirm nvarchar(10) = NULL, @TranLoc nvarchar(200) = NULL, @CurrRefNo nvarchar(200) = NULL,
    @Session nvarchar(12) = NULL, @Firm nvarchar(120) = NULL,
    @TEXTRETURN varchar(35) = NULL OUTPUT
AS
BEGIN
    DECLARE @used int
    SET @used = 0
    SET @TEXTRETURN = NULL
    IF @CheckTableType = 'APOS_BillPrint'
    BEGIN
        IF EXISTS (SELECT Voucher_No FROM APOS_BillPrint WHERE Voucher_No = @CurrRefNo
            AND (ISNULL(@CheckPos, '') <> 'Y' OR POS_Code = @TranLoc) AND (ISNULL(@CheckLocation, '') <> 'Y' OR Location = @TranLoc)
            AND (ISNULL(@CheckSsn, '') <> 'Y' OR Session = @Session) AND (ISNULL(@CheckFirm, '') <> 'Y' OR Firm = @Firm))
            SET @used = 1
    END
    ELSE IF @CheckTableType = 'APOS_DayBook_Management'
    BEGIN
        IF EXISTS (SELECT Reference_No FROM APOS_DayBook_Management WHERE Reference_No = @CurrRefNo
            AND (ISNULL(@CheckPos, '') <> 'Y' OR POS_Code = @TranLoc) AND (ISNULL(@CheckLocation, '') <> 'Y' OR Location = @TranLoc)
            AND (ISNULL(@CheckSsn, '') <> 'Y' OR Session = @Session) AND (ISNULL(@CheckFirm, '') <> 'Y' OR Firm = @Firm))
            SET @used = 1
    END
    ELSE IF @CheckTableType = 'APOS_PurchaseEntry'
    BEGIN
        IF EXISTS (SELECT Reference_No FROM APOS_PurchaseEntry WHERE Reference_No = @CurrRefNo
            AND (ISNULL(@CheckLocation, '') <> 'Y' OR Location = @TranLoc)
            AND (ISNULL(@CheckSsn, '') <> 'Y' OR Session = @Session) AND (ISNULL(@CheckFirm, '') <> 'Y' OR Firm = @Firm))
            SET @used = 1
    END
    ELSE IF @CheckTableType = 'APOS_PurchaseOrder'
    BEGIN
        IF EXISTS (SELECT Reference_No FROM APOS_PurchaseOrder WHERE Reference_No = @CurrRefNo
            AND (ISNULL(@CheckLocation, '') <> 'Y' OR Location = @TranLoc)
            AND (ISNULL(@CheckSsn, '') <> 'Y' OR Session = @Session) AND (ISNULL(@CheckFirm, '') <> 'Y' OR Firm = @Firm))
            SET @used = 1
    END
    ELSE IF @CheckTableType = 'APOS_Wastage'
    BEGIN
        IF EXISTS (SELECT Reference_No FROM APOS_Wastage WHERE Reference_No = @CurrRefNo
            AND (ISNULL(@CheckPos, '') <> 'Y' OR POS_Code = @TranLoc)
            AND (ISNULL(@CheckSsn, '') <> 'Y' OR Session = @Session) AND (ISNULL(@CheckFirm, '') <> 'Y' OR Firm = @Firm))
            SET @used = 1
    END
    ELSE IF @CheckTableType = 'APOS_Return'
    BEGIN
        IF EXISTS (SELECT Reference_No FROM APOS_Return WHERE Reference_No = @CurrRefNo
            AND (ISNULL(@CheckPos, '') <> 'Y' OR POS_Code = @TranLoc)
            AND (ISNULL(@CheckSsn, '') <> 'Y' OR Session = @Session) AND (ISNULL(@CheckFirm, '') <> 'Y' OR Firm = @Firm))
            SET @used = 1
    END
    ELSE IF @CheckTableType = 'APOS_Transfer_Issue'
    BEGIN
        IF EXISTS (SELECT Reference_No FROM APOS_Transfer_Issue WHERE Reference_No = @CurrRefNo
            AND (ISNULL(@CheckLocation, '') <> 'Y' OR Location = @TranLoc)
            AND (ISNULL(@CheckSsn, '') <> 'Y' OR Session = @Session) AND (ISNULL(@CheckFirm, '') <> 'Y' OR Firm = @Firm))
            SET @used = 1
    END
    ELSE IF @CheckTableType = 'APOS_Transfer_Receipt'
    BEGIN
        IF EXISTS (SELECT Reference_No FROM APOS_Transfer_Receipt WHERE Reference_No = @CurrRefNo
            AND (ISNULL(@CheckLocation, '') <> 'Y' OR Location = @TranLoc)
            AND (ISNULL(@CheckSsn, '') <> 'Y' OR Session = @Session) AND (ISNULL(@CheckFirm, '') <> 'Y' OR Firm = @Firm))
            SET @used = 1
    END
    ELSE IF @CheckTableType = 'APOS_Transfer_Internal'
    BEGIN
        IF EXISTS (SELECT Reference_No FROM APOS_Transfer_Internal WHERE Reference_No = @CurrRefNo
            AND (ISNULL(@CheckLocation, '') <> 'Y' OR From_Location = @TranLoc)
            AND (ISNULL(@CheckSsn, '') <> 'Y' OR Session = @Session) AND (ISNULL(@CheckFirm, '') <> 'Y' OR Firm = @Firm))
            SET @used = 1
    END
    IF @used = 1
        SET @TEXTRETURN = 'Reference No. already exists'
END
GO

-- Callers: Report/ReprintBillReport.cs (the set bill layouts, @Action 'GW2'). Returns the bill's lines
-- with its print row, sale header and customer, as the reprint layout reads them.
CREATE PROCEDURE REPRINTBILL
    @Action nvarchar(20) = NULL,
    @Bill_No nvarchar(200),
    @POS_Code nvarchar(200) = NULL,
    @Date datetime = NULL,
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL
AS
BEGIN
    SELECT APOS_Billing.*, APOS_BillPrint.Sett_Mode, APOS_BillPrint.Tender_Amt, APOS_BillPrint.Bal_Amt, APOS_BillPrint.Amount,
        APOS_BillPrint.Round_Value, APOS_BillPrint.Sale_Person, APOS_SaleInfo.Company_Name, APOS_SaleInfo.Bill_Header,
        APOS_SaleInfo.Bill_Footer, APOS_Customer.Cust_Name, APOS_Customer.Cust_MobileNo
    FROM APOS_Billing INNER JOIN APOS_BillPrint ON APOS_Billing.Bill_No = APOS_BillPrint.Bill_No AND APOS_Billing.POS_Code = APOS_BillPrint.POS_Code
        AND APOS_Billing.Session = APOS_BillPrint.Session AND APOS_Billing.Firm = APOS_BillPrint.Firm
    LEFT JOIN APOS_SaleInfo ON APOS_Billing.POS_Code = APOS_SaleInfo.POS_Code AND APOS_Billing.Firm = APOS_SaleInfo.Firm
    LEFT JOIN APOS_Customer ON APOS_Billing.Cust_Code = APOS_Customer.Cust_Code
    WHERE APOS_BillPrint.Bill_No = @Bill_No AND APOS_BillPrint.Date = @Date AND APOS_BillPrint.POS_Code = @POS_Code
        AND APOS_BillPrint.Session = @Session AND APOS_BillPrint.Firm = @Firm
    ORDER BY APOS_Billing.S_No
END
GO
-- Callers: CurrentDate.cs, DateChange.cs (day end, once per item of the default location, after
-- the AS* procedures). Records the item's stock snapshot of the day ('OpnStock') in AUTO_Stock:
-- opening balance, closing QOH and FQOH, MRP, rates and taxes. A second run for the same day
-- replaces the snapshot.
CREATE PROCEDURE IAUTOSTOCK
    @Item_Code nvarchar(200), @Item_Description nvarchar(200) = NULL, @UOM nvarchar(200) = NULL,
    @OpnBal decimal(18,3) = NULL, @ClsQOHBal decimal(18,3) = NULL, @ClsFQOHBal decimal(18,3) = NULL,
    @MRP decimal(18,2) = NULL, @StockRate decimal(18,2) = NULL, @StockTax nvarchar(200) = NULL,
    @StockPCost decimal(18,2) = NULL, @StockPTax nvarchar(200) = NULL, @StockDate datetime = NULL,
    @Type nvarchar(50) = NULL, @Location nvarchar(200) = NULL, @Session nvarchar(12) = NULL, @Firm nvarchar(120) = NULL
AS
BEGIN
    DELETE FROM AUTO_Stock WHERE Item_Code = @Item_Code AND StockDate = @StockDate AND Type = @Type
        AND Location = @Location AND Session = @Session AND Firm = @Firm
    INSERT INTO AUTO_Stock (Item_Code, Item_Description, UOM, OpnBal, ClsQOHBal, ClsFQOHBal, MRP, StockRate, StockTax,
        StockPCost, StockPTax, StockDate, Type, InQty, OutQty, Location, Session, Firm)
    VALUES (@Item_Code, @Item_Description, @UOM, @OpnBal, @ClsQOHBal, @ClsFQOHBal, @MRP, @StockRate, @StockTax,
        @StockPCost, @StockPTax, @StockDate, @Type, 0, 0, @Location, @Session, @Firm)
END
GO
-- Callers: CurrentDate.cs, DateChange.cs (day end, for the firm's default location). Rolls
-- the day's bill lines (APOS_Billing, not cancelled, not refund) leave stock
-- into AUTO_Stock as one row per item of type 'Bill' dated @Date; a second run for the same day replaces them.
CREATE PROCEDURE ASBILL
    @Location nvarchar(200),
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @Date datetime,
    @result int = NULL OUTPUT
AS
BEGIN
    DELETE FROM AUTO_Stock WHERE Type = 'Bill' AND StockDate = @Date AND Location = @Location AND Session = @Session AND Firm = @Firm
    INSERT INTO AUTO_Stock (Item_Code, Item_Description, StockDate, Type, InQty, OutQty, Location, Session, Firm)
    SELECT Item_Code, MAX(Item_Description), @Date, 'Bill', 0, SUM(ISNULL(Quantity, 0)), @Location, @Session, @Firm
    FROM APOS_Billing
    WHERE Location = @Location AND Session = @Session AND Firm = @Firm AND Date = @Date AND ISNULL(Bill_Status, '') <> 'Cancelled' AND ISNULL(Bill_Status, '') <> 'Refund'
    GROUP BY Item_Code
END
GO

-- Callers: CurrentDate.cs, DateChange.cs (day end, for the firm's default location). Rolls
-- the day's goods that come back from customers into stock, the refund lines (APOS_Billing with
-- Bill_Status 'Refund') and the sale return lines (APOS_Credit, not cancelled),
-- into AUTO_Stock as one row per item of type 'Credit' dated @Date; a second run for the same day replaces them.
CREATE PROCEDURE ASCREDIT
    @Location nvarchar(200),
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @Date datetime,
    @result int = NULL OUTPUT
AS
BEGIN
    DELETE FROM AUTO_Stock WHERE Type = 'Credit' AND StockDate = @Date AND Location = @Location AND Session = @Session AND Firm = @Firm
    INSERT INTO AUTO_Stock (Item_Code, Item_Description, StockDate, Type, InQty, OutQty, Location, Session, Firm)
    SELECT Item_Code, MAX(Item_Description), @Date, 'Credit', SUM(ISNULL(Quantity, 0)), 0, @Location, @Session, @Firm
    FROM (SELECT Item_Code, Item_Description, Quantity FROM APOS_Billing
          WHERE Location = @Location AND Session = @Session AND Firm = @Firm AND Date = @Date AND Bill_Status = 'Refund'
          UNION ALL
          SELECT Item_Code, Item_Description, Quantity FROM APOS_Credit
          WHERE Location = @Location AND Session = @Session AND Firm = @Firm AND Date = @Date AND ISNULL(Bill_Status, '') <> 'Cancelled') AS C
    GROUP BY Item_Code
END
GO

-- Callers: CurrentDate.cs, DateChange.cs (day end, for the firm's default location). Rolls
-- the day's purchase entry lines (APOS_PurchaseEntry, not cancelled; quantity and free quantity) come into stock
-- into AUTO_Stock as one row per item of type 'Purchase' dated @PEDATE; a second run for the same day replaces them.
CREATE PROCEDURE ASPURCHASE
    @Location nvarchar(200),
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @PEDATE datetime,
    @result int = NULL OUTPUT
AS
BEGIN
    DELETE FROM AUTO_Stock WHERE Type = 'Purchase' AND StockDate = @PEDATE AND Location = @Location AND Session = @Session AND Firm = @Firm
    INSERT INTO AUTO_Stock (Item_Code, Item_Description, StockDate, Type, InQty, OutQty, Location, Session, Firm)
    SELECT Item_Code, MAX(Item_Description), @PEDATE, 'Purchase', SUM(ISNULL(Quantity, 0) + ISNULL(Free_Qty, 0)), 0, @Location, @Session, @Firm
    FROM APOS_PurchaseEntry
    WHERE Location = @Location AND Session = @Session AND Firm = @Firm AND PEDate = @PEDATE AND ISNULL(PESTATUS, '') <> 'Cancelled'
    GROUP BY Item_Code
END
GO

-- Callers: CurrentDate.cs, DateChange.cs (day end, for the firm's default location). Rolls
-- the day's returns to suppliers (APOS_Return, not cancelled) leave stock
-- into AUTO_Stock as one row per item of type 'Return' dated @Date; a second run for the same day replaces them.
CREATE PROCEDURE ASRETURN
    @POS_Code nvarchar(200),
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @Date datetime,
    @result int = NULL OUTPUT
AS
BEGIN
    DELETE FROM AUTO_Stock WHERE Type = 'Return' AND StockDate = @Date AND Location = @POS_Code AND Session = @Session AND Firm = @Firm
    INSERT INTO AUTO_Stock (Item_Code, Item_Description, StockDate, Type, InQty, OutQty, Location, Session, Firm)
    SELECT Item_Code, MAX(Item_Description), @Date, 'Return', 0, SUM(ISNULL(Quantity, 0)), @POS_Code, @Session, @Firm
    FROM APOS_Return
    WHERE POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm AND Date = @Date AND ISNULL(RISTATUS, '') <> 'Canceled'
    GROUP BY Item_Code
END
GO

-- Callers: CurrentDate.cs, DateChange.cs (day end, for the firm's default location). Rolls
-- the day's wastage (APOS_Wastage, not cancelled) leaves stock
-- into AUTO_Stock as one row per item of type 'Wastage' dated @Date; a second run for the same day replaces them.
CREATE PROCEDURE ASWASTAGE
    @POS_Code nvarchar(200),
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @Date datetime,
    @result int = NULL OUTPUT
AS
BEGIN
    DELETE FROM AUTO_Stock WHERE Type = 'Wastage' AND StockDate = @Date AND Location = @POS_Code AND Session = @Session AND Firm = @Firm
    INSERT INTO AUTO_Stock (Item_Code, Item_Description, StockDate, Type, InQty, OutQty, Location, Session, Firm)
    SELECT Item_Code, MAX(Item_Description), @Date, 'Wastage', 0, SUM(ISNULL(Quantity, 0)), @POS_Code, @Session, @Firm
    FROM APOS_Wastage
    WHERE POS_Code = @POS_Code AND Session = @Session AND Firm = @Firm AND Date = @Date AND ISNULL(WSTATUS, '') <> 'Canceled'
    GROUP BY Item_Code
END
GO

-- Callers: CurrentDate.cs, DateChange.cs (day end, for the firm's default location). Rolls
-- the day's transfer issues (APOS_Transfer_Issue) leave the location's stock
-- into AUTO_Stock as one row per item of type 'Transfer Issue' dated @Date; a second run for the same day replaces them.
CREATE PROCEDURE ASTRANSFERISSUE
    @Location nvarchar(200),
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @Date datetime,
    @result int = NULL OUTPUT
AS
BEGIN
    DELETE FROM AUTO_Stock WHERE Type = 'Transfer Issue' AND StockDate = @Date AND Location = @Location AND Session = @Session AND Firm = @Firm
    INSERT INTO AUTO_Stock (Item_Code, Item_Description, StockDate, Type, InQty, OutQty, Location, Session, Firm)
    SELECT Item_Code, MAX(Item_Description), @Date, 'Transfer Issue', 0, SUM(ISNULL(Quantity, 0)), @Location, @Session, @Firm
    FROM APOS_Transfer_Issue
    WHERE Location = @Location AND Session = @Session AND Firm = @Firm AND Date = @Date AND 1 = 1
    GROUP BY Item_Code
END
GO

-- Callers: CurrentDate.cs, DateChange.cs (day end, for the firm's default location). Rolls
-- the day's transfer receipts (APOS_Transfer_Receipt) come into the location's stock
-- into AUTO_Stock as one row per item of type 'Transfer Receipt' dated @Date; a second run for the same day replaces them.
CREATE PROCEDURE ASTRANSFERRECEIPT
    @Location nvarchar(200),
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @Date datetime,
    @result int = NULL OUTPUT
AS
BEGIN
    DELETE FROM AUTO_Stock WHERE Type = 'Transfer Receipt' AND StockDate = @Date AND Location = @Location AND Session = @Session AND Firm = @Firm
    INSERT INTO AUTO_Stock (Item_Code, Item_Description, StockDate, Type, InQty, OutQty, Location, Session, Firm)
    SELECT Item_Code, MAX(Item_Description), @Date, 'Transfer Receipt', SUM(ISNULL(Quantity, 0)), 0, @Location, @Session, @Firm
    FROM APOS_Transfer_Receipt
    WHERE Location = @Location AND Session = @Session AND Firm = @Firm AND Date = @Date AND 1 = 1
    GROUP BY Item_Code
END
GO

-- Callers: CurrentDate.cs, DateChange.cs (day end, for the firm's default location). Rolls
-- the day's internal transfers out of the location (APOS_Transfer_Internal) leave its stock
-- into AUTO_Stock as one row per item of type 'Transfer Internal' dated @Date; a second run for the same day replaces them.
CREATE PROCEDURE ASTRANSFERINTERNAL
    @From_Location nvarchar(200),
    @Session nvarchar(12) = NULL,
    @Firm nvarchar(120) = NULL,
    @Date datetime,
    @result int = NULL OUTPUT
AS
BEGIN
    DELETE FROM AUTO_Stock WHERE Type = 'Transfer Internal' AND StockDate = @Date AND Location = @From_Location AND Session = @Session AND Firm = @Firm
    INSERT INTO AUTO_Stock (Item_Code, Item_Description, StockDate, Type, InQty, OutQty, Location, Session, Firm)
    SELECT Item_Code, MAX(Item_Description), @Date, 'Transfer Internal', 0, SUM(ISNULL(Quantity, 0)), @From_Location, @Session, @Firm
    FROM APOS_Transfer_Internal
    WHERE From_Location = @From_Location AND Session = @Session AND Firm = @Firm AND Date = @Date AND 1 = 1
    GROUP BY Item_Code
END
GO

CREATE TABLE APOS_BillModify (
    Bill_No nvarchar(200),
    BMVoucher nvarchar(200),
    CessAmt decimal(18,2),
    CessPer decimal(18,2),
    Discount decimal(18,2),
    Discount_Percentage decimal(18,2),
    Firm nvarchar(120),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    Item_Rate decimal(18,2),
    MRP decimal(18,2),
    NetAmount decimal(18,2),
    NonTax_Amt decimal(18,2),
    POS_Code nvarchar(200),
    Quantity decimal(18,3),
    Rate decimal(18,2),
    Session nvarchar(12),
    ST nvarchar(200),
    ST_Value decimal(18,2),
    SubTotal decimal(18,2),
    Tax_Code nvarchar(200),
    Taxable_Amt decimal(18,2),
    VAT decimal(18,2),
    VAT_Percentage decimal(18,2),
    VT nvarchar(200),
    VT_Value decimal(18,2)
)
GO

CREATE TABLE APOS_BillModifyPrint (
    Amount decimal(18,2),
    Bill_No nvarchar(200),
    Bill_Status nvarchar(200),
    Billing_Time nvarchar(200),
    BillModify_Date datetime,
    BillModify_Person nvarchar(200),
    BillModify_Time nvarchar(200),
    BPModifyDate datetime,
    BPMVoucher nvarchar(200),
    Cust_Code nvarchar(200),
    Date datetime,
    Discount decimal(18,2),
    Firm nvarchar(120),
    NonTax_Amt decimal(18,2),
    POS_Code nvarchar(200),
    Round_Value decimal(18,2),
    Sale_Person nvarchar(200),
    Session nvarchar(12),
    Sett_Mode nvarchar(200),
    Special_DiscAmt decimal(18,2),
    ST_Value decimal(18,2),
    SubTotal decimal(18,2),
    Taxable_Amt decimal(18,2),
    VAT decimal(18,2),
    VT_Value decimal(18,2)
)
GO

CREATE TABLE APOS_Credit (
    Bill_No nvarchar(200),
    Bill_Status nvarchar(200),
    CessAmt decimal(18,2),
    CessPer decimal(18,2),
    Cust_Code nvarchar(200),
    Date datetime,
    Discount decimal(18,2),
    Discount_Percentage decimal(18,2),
    Firm nvarchar(120),
    Item_Code nvarchar(200),
    Item_Description nvarchar(200),
    Item_Rate decimal(18,2),
    Location nvarchar(200),
    MRP decimal(18,2),
    NetAmount decimal(18,2),
    NonTax_Amt decimal(18,2),
    Other_Tax decimal(18,2),
    POS_Code nvarchar(200),
    Quantity decimal(18,3),
    Rate decimal(18,2),
    Sales_Tax decimal(18,2),
    Session nvarchar(12),
    ST nvarchar(200),
    ST_Value decimal(18,2),
    SubTotal decimal(18,2),
    Tax_Code nvarchar(200),
    Taxable_Amt decimal(18,2),
    VAT decimal(18,2),
    VAT_Percentage decimal(18,2),
    VT nvarchar(200),
    VT_Value decimal(18,2)
)
GO

CREATE TABLE APOS_CreditPrint (
    Amount decimal(18,2),
    Bal_Amt decimal(18,2),
    Bill_No nvarchar(200),
    Bill_Status nvarchar(200),
    Billing_Time nvarchar(200),
    Cust_Code nvarchar(200),
    Date datetime,
    Discount decimal(18,2),
    Firm nvarchar(120),
    Freight decimal(18,2),
    NonTax_Amt decimal(18,2),
    OInvoice nvarchar(200),
    PointAmt_Discount decimal(18,2),
    POS_Code nvarchar(200),
    Round_Value decimal(18,2),
    Sale_Person nvarchar(200),
    Session nvarchar(12),
    Sett_BillAmt decimal(18,2),
    Sett_Mode nvarchar(200),
    Special_DiscAmt decimal(18,2),
    SubTotal decimal(18,2),
    Taxable_Amt decimal(18,2),
    Tender_Amt decimal(18,2),
    VAT decimal(18,2)
)
GO

CREATE TABLE APOS_RTotal (
    Amount decimal(18,2),
    Firm nvarchar(120),
    Location nvarchar(200),
    Reference_No nvarchar(200),
    RoundValue decimal(18,2),
    Session nvarchar(12)
)
GO

CREATE TABLE AUTO_Tax (
    Tax nvarchar(50)
)
GO
