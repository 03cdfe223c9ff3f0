-- MaspToRedis: the tables that Garvolor.Dalnoria.API.MaspToRedis (part 005) reads and writes,
-- in SQLite-compatible DDL for the SQL Server stand-in (stubs/sqlserver). Column types follow the
-- parameters the DAL sends; *_bak tables take `insert into X_bak select * from X`, so they have
-- the same columns in the same order (their IndexID is no identity).

CREATE TABLE AdPlatformProvider (
    IndexID INTEGER PRIMARY KEY AUTOINCREMENT,
    PlatformProviderID int NOT NULL,
    ShowPutInPrice decimal(18,4),
    ClickPutInPrice decimal(18,4),
    Command int NOT NULL,
    AdPlatformKey nvarchar(50),
    SecretKey nvarchar(50),
    CallbackSource int,
    IsRTB int
);
CREATE TABLE AdPlatformProvider_bak (
    IndexID int,
    PlatformProviderID int NOT NULL,
    ShowPutInPrice decimal(18,4),
    ClickPutInPrice decimal(18,4),
    Command int NOT NULL,
    AdPlatformKey nvarchar(50),
    SecretKey nvarchar(50),
    CallbackSource int,
    IsRTB int
);

CREATE TABLE AdOrder (
    IndexID INTEGER PRIMARY KEY AUTOINCREMENT,
    OrderID int NOT NULL,
    PutInStartTime datetime,
    PutInEndTime datetime,
    OrderPrice decimal(18,4),
    PayModelType int,
    PutInModeType int,
    PlatformProviderList varchar(1000),
    AdvertiserId int,
    Command int,
    AddTime datetime,
    ShowFre int,
    SelectAppType varchar(50),
    ShowFreDay int,
    ClkFre int,
    ClkFreDay int,
    IsDsp int,
    MaxPrice decimal(18,4),
    AvgPrice decimal(18,4),
    Algo int
);
CREATE TABLE AdOrder_bak (
    IndexID bigint,
    OrderID int NOT NULL,
    PutInStartTime datetime,
    PutInEndTime datetime,
    OrderPrice decimal(18,4),
    PayModelType int,
    PutInModeType int,
    PlatformProviderList varchar(1000),
    AdvertiserId int,
    Command int,
    AddTime datetime,
    ShowFre int,
    SelectAppType varchar(50),
    ShowFreDay int,
    ClkFre int,
    ClkFreDay int,
    IsDsp int,
    MaxPrice decimal(18,4),
    AvgPrice decimal(18,4),
    Algo int
);

CREATE TABLE Ad (
    IndexID INTEGER PRIMARY KEY AUTOINCREMENT,
    Id int NOT NULL,
    Tags nvarchar,
    OrderID nvarchar(50),
    Price decimal(18,4),
    Json nvarchar,
    Xml nvarchar,
    CenterName nvarchar(50),
    Long nvarchar(50),
    Lat nvarchar(50),
    Raidus int,
    AddTime datetime,
    OrderIndex bigint,
    Command int DEFAULT 1
);
CREATE TABLE Ad_bak (
    IndexID bigint,
    Id int NOT NULL,
    Tags nvarchar,
    OrderID nvarchar(50),
    Price decimal(18,4),
    Json nvarchar,
    Xml nvarchar,
    CenterName nvarchar(50),
    Long nvarchar(50),
    Lat nvarchar(50),
    Raidus int,
    AddTime datetime,
    OrderIndex bigint,
    Command int
);

CREATE TABLE AdSchedule (
    AdId int NOT NULL,
    DaySchedule datetime,
    Hours varchar(100),
    OrderIndex bigint
);
CREATE TABLE AdSchedule_bak (
    AdId int NOT NULL,
    DaySchedule datetime,
    Hours varchar(100),
    OrderIndex bigint
);

CREATE TABLE AdToBudgets (
    OrderID varchar(50) NOT NULL,
    DaySchedule datetime,
    DayBudget decimal(18,4),
    OrderIndex bigint
);
CREATE TABLE AdToBudgets_bak (
    OrderID varchar(50) NOT NULL,
    DaySchedule datetime,
    DayBudget decimal(18,4),
    OrderIndex bigint
);

CREATE TABLE IPArea (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    StartIp nvarchar(20),
    EndIp nvarchar(20),
    Province nvarchar(20),
    City nvarchar(20),
    Isp nvarchar(20),
    StartIp1 nvarchar(20),
    EndIp1 nvarchar(20),
    Remark nvarchar(50)
);
CREATE TABLE IPArea_Other (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    StartIp nvarchar(20),
    EndIp nvarchar(20),
    Province nvarchar(20),
    City nvarchar(20),
    Isp nvarchar(20),
    StartIp1 nvarchar(20),
    EndIp1 nvarchar(20),
    Remark nvarchar(50)
);
CREATE TABLE IPArea_New (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    StartIp nvarchar(20),
    EndIp nvarchar(20),
    Province nvarchar(20),
    City nvarchar(20),
    Isp nvarchar(20),
    StartIp1 nvarchar(20),
    EndIp1 nvarchar(20),
    Remark nvarchar(50)
);
CREATE TABLE CZIP (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    StartIp nvarchar(20),
    EndIp nvarchar(20),
    Province nvarchar(20),
    City nvarchar(20),
    Isp nvarchar(20),
    StartIp1 nvarchar(20),
    EndIp1 nvarchar(20),
    Remark nvarchar(50)
);
CREATE TABLE UnknownIp (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IP nvarchar(20)
);

CREATE TABLE IpEditHistory (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    IPAreaId int,
    StartIp nvarchar(20),
    EndIp nvarchar(20),
    Province nvarchar(20),
    City nvarchar(20),
    StartIp1 nvarchar(20),
    EndIp1 nvarchar(20),
    Remark nvarchar(50),
    N_StartIp nvarchar(20),
    N_EndIp nvarchar(20),
    N_Province nvarchar(20),
    N_City nvarchar(20),
    N_StartIp1 nvarchar(20),
    N_EndIp1 nvarchar(20),
    N_Remark nvarchar(50),
    N_User nvarchar(50),
    ModifyDate datetime,
    State int
);

CREATE TABLE SdkVersionManage (
    IndexID INTEGER PRIMARY KEY AUTOINCREMENT,
    ADPlatformProviderID int,
    Client int,
    SDKVersionNumber nvarchar(50),
    InteractiveMode varchar(20),
    IsEnabled int,
    Source bit
);
CREATE TABLE SdkVersionManage_bak (
    IndexID int,
    ADPlatformProviderID int,
    Client int,
    SDKVersionNumber nvarchar(50),
    InteractiveMode varchar(20),
    IsEnabled int,
    Source bit
);

CREATE TABLE AdPlatformPrice (
    ID INTEGER PRIMARY KEY AUTOINCREMENT,
    ADPlatformProviderID int,
    Client int,
    DeviceType int,
    AdSpaceType int,
    PayMode int,
    AdPlatformPrice decimal(18,4),
    PriceDate datetime
);

CREATE TABLE AdImageSize (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    AdSpaceType varchar(10),
    Size varchar(50)
);

CREATE TABLE AdvertiserPrice (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    AdvertiserID int,
    CPM_Banner decimal(18,4),
    CPM_Insert decimal(18,4),
    CPM_Full decimal(18,4),
    CPC_Banner decimal(18,4),
    CPC_Insert decimal(18,4),
    CPC_Full decimal(18,4),
    AddTime datetime,
    Command int
);
