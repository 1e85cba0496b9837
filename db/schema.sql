-- Database schema of the POS program (T-SQL), applied to a fresh company database after
-- CreateCompany has made it: the file is split on GO lines and each batch is run through
-- System.Data.SqlClient. Tables: every table the code in src/ reads or writes, with the columns
-- its SQL names and the types its parameters and readers imply. AUTO_Drive, AUTO_City, AUTO_State
-- and AUTO_Connection are created by CreateCompany itself and are not repeated here.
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
    POS_Code nvarchar(200),
    Report_Header nvarchar(200)
)
GO

CREATE TABLE APOS_ARAttributes (
    Active nvarchar(200),
    Attributes nvarchar(200),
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
    VT_Value decimal(18,2)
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
    Voucher_No nvarchar(200)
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
    Cust_CreditRating decimal(18,2),
    Cust_InfoDate datetime,
    Cust_LoyalityEffDate datetime,
    Cust_Credit decimal(18,2),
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
    Status nvarchar(200),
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
    Happy_Rate decimal(18,2),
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
    Purchase_Tax decimal(18,2),
    tax nvarchar(200),
    Open_Rate decimal(18,2),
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
    Qty_SubItem decimal(18,3),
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
    TaxPayable decimal(18,2),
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
    TrackInv nvarchar(200),
    MRDDISC nvarchar(200),
    MRD nvarchar(200),
    PMRDDISC nvarchar(200),
    PMRD nvarchar(200),
    Create_Date datetime,
    Location nvarchar(200),
    Firm nvarchar(200),
    PRDIMAGE image,
    Purchase_CostLP decimal(18,2)
)
GO

CREATE TABLE APOS_PurchaseOrder (
    Firm nvarchar(120),
    Location nvarchar(200),
    Pur_OrderNo nvarchar(200),
    Reference_No nvarchar(200),
    Session nvarchar(12)
)
GO

CREATE TABLE APOS_Return (
    Date datetime,
    Firm nvarchar(120),
    POS_Code nvarchar(200),
    Reference_No nvarchar(200),
    RISTATUS nvarchar(200),
    Session nvarchar(12),
    Supplier_Name nvarchar(200)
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
    Default_SettlementMode nvarchar(200),
    Firm nvarchar(120),
    POS_Code nvarchar(200)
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
    CST_No nvarchar(200)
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

CREATE TABLE APOS_Tax_Structure (
    Status nvarchar(200),
    Tax_Code nvarchar(200),
    Tax_Structure_Code nvarchar(200),
    Tax_Type nvarchar(200)
)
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
    Pur_Tax decimal(18,2),
    CreateDate datetime,
    ModifyDate datetime,
    POS_Code nvarchar(200),
    Location nvarchar(200),
    Firm nvarchar(200),
    Pur_CostLP decimal(18,2),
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
    Date datetime,
    From_Lcoation nvarchar(200),
    From_Location nvarchar(200),
    Reference_No nvarchar(200)
)
GO

CREATE TABLE APOS_Transfer_Issue (
    Date datetime,
    Location nvarchar(200),
    Reference_No nvarchar(200)
)
GO

CREATE TABLE APOS_Transfer_Receipt (
    Date datetime,
    Location nvarchar(200),
    Reference_No nvarchar(200)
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
    POS_Code nvarchar(200),
    Reference_No nvarchar(200),
    Session nvarchar(12),
    WSTATUS nvarchar(200)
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
    upi decimal(18,2)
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
    Child_BP decimal(18,2),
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
    Company_Name nvarchar(200),
    Contact_Person nvarchar(200)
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
    POS_Code nvarchar(200),
    Session nvarchar(12)
)
GO

CREATE TABLE AUTO_Session (
    enddate datetime,
    Firm nvarchar(120),
    Running_Date datetime,
    Session nvarchar(12),
    startdate datetime
)
GO

CREATE TABLE AUTO_SETGROUP (
    Group_Name nvarchar(200),
    Group_Status nvarchar(200)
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
    User_Level nvarchar(200)
)
GO
