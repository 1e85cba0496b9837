-- Licence database schema (T-SQL): the tables Registration, ConnectionString and CurrentDate
-- read through DataGAccess (licence server) and DataMYSAccess (cloud database), and the local
-- licence tables AUTOENROLL and PCS_INFO. The same tables are also in schema.sql.
-- It holds NO rows: every licence look-up refuses until a real licence is registered.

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
