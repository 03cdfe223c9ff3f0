-- Business database (catalog MASPBiz): the tables of part 003's entities, in plain SQLite-compatible DDL
-- that the SQL Server stand-in (stubs/sqlserver) loads when it creates the catalog.
CREATE TABLE [ADCallbackAPI] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Uuid] nvarchar(50),
  [Client] int,
  [Os_version] nvarchar(10),
  [Density] nvarchar(50),
  [Long] nvarchar(10),
  [Lat] nvarchar(10),
  [Pw] nvarchar(10),
  [Ph] nvarchar(10),
  [Device] nvarchar(50),
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [ADCreative] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [CreativeName] nvarchar(100),
  [CreativeDescription] nvarchar(300),
  [CreativeType] int,
  [ClickEffectType] int,
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150),
  [AdSpaceType] int,
  [SalesModeID] int,
  [AuditStatus] int
);
CREATE TABLE [ADCreativeClickEffectDetail] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADCreativeID] bigint,
  [ClickEffectType] int,
  [WebPageTargetUrl] nvarchar(300),
  [Tel] nvarchar(100),
  [FullScreenIconUrl] nvarchar(1000),
  [PopupModelType] int,
  [AppType] int,
  [AppName] nvarchar(100),
  [DownloadUrl] nvarchar(300),
  [IsUploadFileApp] bit,
  [Icon] nvarchar(300),
  [AppDescription] nvarchar(300),
  [AppScreenshot] nvarchar(1000)
);
CREATE TABLE [ADCreativeStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADCreativeID] bigint,
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [CostAmount] decimal(18,2) DEFAULT 0
);
CREATE TABLE [ADCreativeTypeDetail] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADCreativeID] bigint,
  [CreativeType] int,
  [ImageWidth] int,
  [ImageHeight] int,
  [ImageUrl] nvarchar(300),
  [ADTitle] nvarchar(100),
  [ADSubtitle] nvarchar(100),
  [IconUrl] nvarchar(300),
  [HTML5Url] ntext,
  [BgImageUrl] nvarchar(300)
);
CREATE TABLE [ADDataTrend] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [CumulativeAudience] bigint DEFAULT 0,
  [TodayShowNum] bigint DEFAULT 0,
  [TodayClickNum] bigint DEFAULT 0,
  [TodayShowCostAmount] decimal(18,2) DEFAULT 0,
  [TodayClickCostAmount] decimal(18,2) DEFAULT 0,
  [TodayCostAmount] decimal(18,2) DEFAULT 0,
  [YesterdayShowNum] bigint DEFAULT 0,
  [YesterdayClickNum] bigint DEFAULT 0,
  [YesterdayShowCostAmount] decimal(18,2) DEFAULT 0,
  [YesterdayClickCostAmount] decimal(18,2) DEFAULT 0,
  [YesterdayCostAmount] decimal(18,2) DEFAULT 0,
  [CumulativeCostAmount] decimal(18,2) DEFAULT 0
);
CREATE TABLE [ADDelineationArea] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADTargetID] bigint,
  [CenterLocation] nvarchar(100),
  [CenterLocationLongitude] nvarchar(50),
  [CenterLocationDimensions] nvarchar(50),
  [Distance] int,
  [ProvinceName] nvarchar(50),
  [CityName] nvarchar(50)
);
CREATE TABLE [ADDeploymentTime] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADTargetID] bigint,
  [PutInStartTime] nvarchar(4),
  [PutInEndTime] nvarchar(4)
);
CREATE TABLE [ADOrder] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [OrderNo] nvarchar(50),
  [OrderName] nvarchar(100),
  [PutInStartTime] datetime,
  [PutInEndTime] datetime,
  [OrderDate] datetime,
  [PutInType] int,
  [CreativeNum] int DEFAULT 0,
  [OrderTotalAmount] decimal(18,2) DEFAULT 0,
  [OrderPaymentAmount] decimal(18,2) DEFAULT 0,
  [OrderStatus] int DEFAULT 0,
  [AuditReason] nvarchar(300),
  [ReviewersID] bigint,
  [ReviewersName] nvarchar(50),
  [AuditTime] datetime,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150),
  [Remark] nvarchar(500)
);
CREATE TABLE [ADOrderCreative] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADOrderCreativeCode] nvarchar(50),
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [OriginalADCreativeID] bigint,
  [CreativeName] nvarchar(100),
  [CreativeDescription] nvarchar(300),
  [CreativeType] int,
  [ClickEffectType] int,
  [PutInModelType] int,
  [Demand] bigint DEFAULT 0,
  [IsDailyBudget] bit DEFAULT 0,
  [DailyBudget] int,
  [PutInRuleType] int,
  [StandardPrice] decimal(18,4) DEFAULT 0,
  [TotalPrice] decimal(18,2) DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150),
  [AdSpaceType] int,
  [SalesModeID] int
);
CREATE TABLE [ADOrderCreativeClickEffectDetail] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADOrderCreativeID] bigint,
  [OriginalADCreativeEffectDetailID] bigint,
  [ClickEffectType] int,
  [WebPageTargetUrl] nvarchar(300),
  [Tel] nvarchar(100),
  [FullScreenIconUrl] nvarchar(1000),
  [PopupModelType] int,
  [AppType] int,
  [AppName] nvarchar(100),
  [DownloadUrl] nvarchar(300),
  [IsUploadFileApp] bit,
  [Icon] nvarchar(300),
  [AppDescription] nvarchar(1000),
  [AppScreenshot] nvarchar(1000)
);
CREATE TABLE [ADOrderCreativeTypeDetail] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADOrderCreativeID] bigint,
  [OriginalADCreativeTypeDetailID] bigint,
  [CreativeType] int,
  [ImageWidth] int,
  [ImageHeight] int,
  [ImageUrl] nvarchar(300),
  [ADTitle] nvarchar(100),
  [ADSubtitle] nvarchar(300),
  [IconUrl] nvarchar(300),
  [HTML5Url] ntext,
  [BgImageUrl] nvarchar(300)
);
CREATE TABLE [ADOrderDelineationArea] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [OrderID] bigint,
  [ADOrderGoalsID] bigint,
  [OriginalADDelineationAreaID] bigint,
  [CenterLocation] nvarchar(100),
  [CenterLocationLongitude] nvarchar(50),
  [CenterLocationDimensions] nvarchar(50),
  [Distance] int,
  [ProvinceName] nvarchar(50),
  [CityName] nvarchar(50)
);
CREATE TABLE [ADOrderDeploymentTime] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [OrderID] bigint,
  [ADOrderGoalsID] bigint,
  [PutInStartTime] nvarchar(4),
  [OriginalADDeploymentTimeID] bigint,
  [PutInEndTime] nvarchar(4)
);
CREATE TABLE [ADOrderGoals] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [OriginalAdvertisingGoalsID] bigint,
  [TargetName] nvarchar(100),
  [PutInPlatformType] int,
  [PutInPlatformGroupID] nvarchar(1000),
  [PutInPlatfromGroupName] nvarchar(1000),
  [PutInAreaType] int,
  [PutInTimeSectionType] int,
  [MobileNetWorkType] int,
  [MobilNetWorkGroupID] nvarchar(1000),
  [MobilNetWorkGroupName] nvarchar(1000),
  [NewWorkType] int,
  [NewWorkGroupID] nvarchar(1000),
  [NewWorkGroupName] nvarchar(1000),
  [SexID] int,
  [SexSectionType] int,
  [SexSectionGroupID] nvarchar(1000),
  [SexSectionGroupName] nvarchar(1000),
  [ShowAmountPutInPrice] decimal(18,4) DEFAULT 0,
  [TrafficPutInPrice] decimal(18,4) DEFAULT 0
);
CREATE TABLE [ADOrderPaymentDetails] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADOrderCreativeID] bigint,
  [ADOrderCreativeCode] nvarchar(50),
  [PutInModelType] int,
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [InvalidShowNum] bigint DEFAULT 0,
  [InvalidClickNum] bigint DEFAULT 0,
  [ChargeShowNum] bigint DEFAULT 0,
  [ChargeClickNum] bigint DEFAULT 0,
  [CostAmount] decimal(18,2) DEFAULT 0,
  [PaymentAmount] decimal(18,2) DEFAULT 0,
  [IsPutinFinished] bit DEFAULT 0
);
CREATE TABLE [ADOrderSpecificArea] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADOrderGoalsID] bigint,
  [OriginalADSpecificAreaID] bigint,
  [ProvinceID] bigint,
  [CityID] bigint,
  [ProvinceName] nvarchar(50),
  [CityName] nvarchar(50),
  [Longitude] nvarchar(50),
  [Dimensions] nvarchar(50)
);
CREATE TABLE [ADPlatformProvider] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LoginEmail] nvarchar(150),
  [LoginPassword] nvarchar(300),
  [CompanyName] nvarchar(100),
  [PlatformName] nvarchar(100),
  [ADPlatformUrl] nvarchar(300),
  [BusinessLicenseUrl] nvarchar(300),
  [CompanyAddress] nvarchar(300),
  [ResponsibilityPersonal] nvarchar(50),
  [IDCardsUrl] nvarchar(300),
  [Mobile] nvarchar(100),
  [Tel] nvarchar(100),
  [Fax] nvarchar(100),
  [PostCode] nvarchar(100),
  [Website] nvarchar(300),
  [RegisterDate] datetime,
  [LoginNum] int DEFAULT 0,
  [LastIP] nvarchar(100),
  [LastLoginTtime] datetime,
  [CurrentLoginIP] nvarchar(100),
  [CurrentLoginTime] datetime,
  [SafeCode] nvarchar(100),
  [LoginSafeCode] nvarchar(100),
  [ExpiredTime] datetime,
  [UserID] bigint,
  [Status] int DEFAULT 0,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] varchar(50),
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] varchar(50),
  [ModifiedByName] nvarchar(150),
  [AdPlatformKey] nvarchar(50),
  [KeyStatus] int DEFAULT 1,
  [DataSourceTag] int DEFAULT 1,
  [SecretKey] nvarchar(50),
  [Code] varchar(50),
  [ADPlatformLogoUrl] nvarchar(300)
);
CREATE TABLE [ADPlatformProviderContractPrice] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [ShowPutInPrice] decimal(18,4),
  [ClickPutInPrice] decimal(18,4),
  [IsEffective] bit,
  [DeletionStateCode] bit,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [ADPlatformProviderDetail] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [CumulativeRevenue] decimal(18,2) DEFAULT 0,
  [SDKNum] int DEFAULT 0,
  [SDKUploadNum] int DEFAULT 0,
  [SDKAuditedNum] int DEFAULT 0,
  [SDKAuditPassNum] int DEFAULT 0,
  [SDKNoAuditNum] int DEFAULT 0,
  [SDKStopNum] int DEFAULT 0,
  [SDKDeleteNum] int DEFAULT 0
);
CREATE TABLE [ADPPAPPSDKStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [SDKID] bigint,
  [StatisticsDate] datetime,
  [RequestNum] bigint,
  [ShowNum] bigint,
  [EffectiveClickNum] bigint,
  [ApplicationCount] bigint
);
CREATE TABLE [ADPPAPPStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [SDKID] bigint,
  [StatisticsDate] datetime,
  [ApplicationKey] nvarchar(100),
  [ApplicationName] nvarchar(100),
  [ShowNum] bigint,
  [RequestNum] bigint,
  [ClickNum] bigint,
  [UserNum] bigint
);
CREATE TABLE [ADPPDataOverview] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [SDKID] bigint,
  [SDKName] nvarchar(100),
  [SDKVersionNumber] nvarchar(50),
  [PlatformTypeID] int,
  [PlatformTypeName] nvarchar(50),
  [RequestNum] bigint,
  [ShowNum] bigint,
  [ClickNum] bigint,
  [CumulativeRevenue] decimal(18,5)
);
CREATE TABLE [ADPPReceivable] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [EmailAccount] nvarchar(150),
  [PlatformName] nvarchar(100),
  [TransactionNumber] nvarchar(100),
  [PlayMoneyDate] datetime,
  [PlayMoneyAmount] decimal(18,2),
  [DeletionStateCode] bit,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150),
  [CycleStartDate] datetime,
  [CycleEndDate] datetime
);
CREATE TABLE [ADPPSDK] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [SDKName] nvarchar(100),
  [SDKVersionNumber] nvarchar(50),
  [PlatformTypeID] int,
  [SDKKey] nvarchar(100),
  [SDKDescription] nvarchar(300),
  [SDKFilePath] nvarchar(300),
  [SDKMonitorCode] nvarchar(3000),
  [AuditStatus] int,
  [AuditReason] nvarchar(300),
  [IsDefault] bit,
  [IsEffective] bit,
  [DeletionStateCode] bit,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(50),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint
);
CREATE TABLE [ADPPSDKAPPStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [SDKID] bigint,
  [StatisticsDate] datetime,
  [BillingMode] int,
  [ADCreativeID] bigint,
  [ADCreativeName] nvarchar(100),
  [ApplicationKey] nvarchar(100),
  [ApplicationName] nvarchar(100),
  [RequestNum] bigint,
  [ShowNum] bigint,
  [ClickNum] bigint,
  [ClickRate] decimal(6,2),
  [FillRate] decimal(6,2),
  [AdvertisingRevenue] decimal(18,5)
);
CREATE TABLE [ADPPSDKCreativeManner] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPPSDKID] bigint,
  [CreativeMannerTypeID] int
);
CREATE TABLE [ADPPSDKDataAnalysis] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [SDKID] bigint,
  [AnalysisDate] datetime,
  [ADRequestTotal] bigint,
  [ADShowTotal] bigint,
  [ADClickTotal] bigint,
  [MobileTerminalTotal] bigint,
  [IncomeTotalAmount] decimal(18,5)
);
CREATE TABLE [ADPPSDKHourStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [SDKID] bigint,
  [StatisticsDate] datetime,
  [ReportTime] nvarchar(15),
  [RequestNum] bigint,
  [ShowNum] bigint,
  [ClickNum] bigint,
  [ADNum] bigint,
  [ShowIncome] decimal(18,5),
  [ClickIncome] decimal(18,5),
  [DayIncome] decimal(18,5)
);
CREATE TABLE [ADPPSDKShowManner] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPPSDKID] bigint,
  [ShowMannerTypeID] int
);
CREATE TABLE [ADPPSDKStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [SDKID] bigint,
  [StatisticsDate] datetime,
  [RequestNum] bigint,
  [ShowNum] bigint,
  [ClickNum] bigint,
  [ADNum] bigint,
  [ShowIncome] decimal(18,5),
  [ClickIncome] decimal(18,5),
  [DayIncome] decimal(18,5)
);
CREATE TABLE [AdPPSdkVersionManage] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [ADPlatformProviderCode] varchar(50),
  [ADPlatformName] nvarchar(100),
  [SDKVersionNumber] nvarchar(50),
  [Client] int,
  [ClientName] nvarchar(50),
  [InteractiveMode] varchar(20),
  [InteractiveModeName] nvarchar(100),
  [IsEffective] bit DEFAULT 0,
  [IsEnabled] bit DEFAULT 1,
  [CreatedOn] datetime,
  [CreatedBy] varchar(50),
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] varchar(50),
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [ADPPStatisticsOverView] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DateType] int,
  [ADRequestNum] bigint,
  [ADShowNum] bigint,
  [ADClickNum] bigint,
  [ADTerminalNum] bigint,
  [ShowInCome] decimal(18,5),
  [ClickInCome] decimal(18,5)
);
CREATE TABLE [ADRequestBodyAPI] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Status] int,
  [Msg] nvarchar(500),
  [Width] int,
  [Height] int,
  [Refresh] int,
  [Pirce_type] int,
  [Price] decimal(18,4),
  [Adtype] int,
  [Clicktype] int,
  [Adbody] nvarchar(50),
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [ADSpecificArea] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADTargetID] bigint,
  [ProvinceID] bigint,
  [CityID] bigint,
  [ProvinceName] nvarchar(50),
  [CityName] nvarchar(50),
  [Longitude] nvarchar(50),
  [Dimensions] nvarchar(50)
);
CREATE TABLE [Advertisers] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LoginAccountEmail] nvarchar(150),
  [Pwd] nvarchar(300),
  [CompanyName] nvarchar(200),
  [BusinessLicenseUrl] nvarchar(300),
  [CompanyAddress] nvarchar(300),
  [ResponsibilityPersonal] nvarchar(50),
  [IDCardsUrl] nvarchar(300),
  [Mobile] nvarchar(100),
  [Tel] nvarchar(100),
  [Tax] nvarchar(100),
  [PostCode] nvarchar(100),
  [Website] nvarchar(100),
  [RegisterDate] datetime,
  [LoginNum] int DEFAULT 0,
  [LastIP] nvarchar(100),
  [LastLoginTtime] datetime,
  [CurrentLoginIP] nvarchar(100),
  [CurrentLoginTime] datetime,
  [SafeCode] nvarchar(100),
  [ExpiredTime] datetime,
  [CustomerManagerID] bigint,
  [Status] int DEFAULT 0,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] varchar(50),
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] varchar(50),
  [ModifiedByName] nvarchar(150),
  [Code] varchar(50)
);
CREATE TABLE [AdvertisersDeliveryPrice] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PriceConfigurationItems] nvarchar(100),
  [ShowAmountPutInPrice] decimal(18,4) DEFAULT 0,
  [TrafficPutInPrice] decimal(18,4) DEFAULT 0,
  [ShowPutInPlatFormPt] decimal(18,4) DEFAULT 0,
  [ShowSpecificGeographicPt] decimal(18,4) DEFAULT 0,
  [ShowDelineationGeographicPt] decimal(18,4) DEFAULT 0,
  [ShowPutInDatePt] decimal(18,4) DEFAULT 0,
  [ShowMobileNetWorkPt] decimal(18,4) DEFAULT 0,
  [ShowNetWorkPutInPt] decimal(18,4) DEFAULT 0,
  [ShowSexPutInPt] decimal(18,4) DEFAULT 0,
  [ShowAgeSectionPutInPt] decimal(18,4) DEFAULT 0,
  [TrafficPutInPlatFormPt] decimal(18,4) DEFAULT 0,
  [TrafficSpecificGeographicPt] decimal(18,4) DEFAULT 0,
  [TrafficDelineationGeographicPt] decimal(18,4) DEFAULT 0,
  [TrafficPutInDatePt] decimal(18,4) DEFAULT 0,
  [TrafficMobileNetWorkPt] decimal(18,4) DEFAULT 0,
  [TrafficNetWorkPutInPt] decimal(18,4) DEFAULT 0,
  [TrafficSexPutInPt] decimal(18,4) DEFAULT 0,
  [TrafficAgeSectionPutInPt] decimal(18,4) DEFAULT 0,
  [IsDefault] bit DEFAULT 0,
  [StartTime] datetime,
  [EndTime] datetime,
  [SortCode] int DEFAULT 0,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [AdvertisersDetailInfo] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [AccountBalance] decimal(18,2) DEFAULT 0,
  [AvailableBalance] decimal(18,2) DEFAULT 0,
  [FreezeBalance] decimal(18,2) DEFAULT 0
);
CREATE TABLE [AdvertisersRefillRecords] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TransactionNumber] nvarchar(50),
  [TransactionTypeID] int,
  [PaymentStatus] int,
  [AdvertisersID] bigint,
  [AdvertisersEmail] nvarchar(150),
  [ResponsibilityPersonal] nvarchar(50),
  [MobileOrTel] nvarchar(100),
  [RechargeAmount] decimal(18,2),
  [AccountBalanceBTransaction] decimal(18,2) DEFAULT 0,
  [AvailableBalanceBTransaction] decimal(18,2) DEFAULT 0,
  [AccountBalanceATransaction] decimal(18,2) DEFAULT 0,
  [AvailableBalanceATransaction] decimal(18,2) DEFAULT 0,
  [ApplicantsID] bigint,
  [ApplicantsName] nvarchar(150),
  [ApplicantsTime] datetime,
  [AuditStatus] int,
  [AuditReason] nvarchar(300),
  [AuditDate] datetime,
  [AuditUserID] bigint,
  [AuditUserName] nvarchar(150),
  [DeletionStateCode] bit DEFAULT 0
);
CREATE TABLE [AdvertisesDetailDataHourReport] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [AdBroadcastDate] datetime,
  [AdReportTime] nvarchar(15),
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ShowCost] decimal(18,4) DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [ClickCost] decimal(18,4) DEFAULT 0,
  [IndependentAudienceNum] bigint DEFAULT 0,
  [CostAmount] decimal(18,2) DEFAULT 0
);
CREATE TABLE [AdvertisesDetailDataReport] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [AdBroadcastDate] datetime,
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ShowCost] decimal(18,4) DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [ClickCost] decimal(18,4) DEFAULT 0,
  [IndependentAudienceNum] bigint DEFAULT 0,
  [CostAmount] decimal(18,2) DEFAULT 0
);
CREATE TABLE [AdvertisingGoals] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [TargetName] nvarchar(100),
  [PutInPlatformType] int,
  [PutInPlatformGroupID] nvarchar(1000),
  [PutInAreaType] int,
  [PutInTimeSectionType] int,
  [MobileNetWorkType] int,
  [MobilNetWorkGroupID] nvarchar(1000),
  [NewWorkType] int,
  [NewWorkGroupID] nvarchar(1000),
  [SexID] int,
  [SexSectionType] int,
  [SexSectionGroupID] nvarchar(1000),
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [ApiRequestLog] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [OnlyKey] nvarchar(100),
  [OperaSystemID] bigint,
  [OperaSystemName] nvarchar(100),
  [ADPlatformProviderID] bigint,
  [ADPlatformProviderName] nvarchar(150),
  [ADID] bigint,
  [ADName] nvarchar(150),
  [ApplicationID] bigint,
  [MobilePhoneBrandID] bigint,
  [MobilePhoneBrandName] nvarchar(100),
  [MobileModel] nvarchar(100),
  [IPAddress] nvarchar(100),
  [RecordTime] datetime,
  [SDKVersionID] bigint,
  [SDKVersionNumber] nvarchar(50),
  [ADTypeID] bigint,
  [ADTypeName] nvarchar(100),
  [ShowTypeID] bigint,
  [ShowTypeName] nvarchar(100),
  [BillTypeID] bigint,
  [BillTypeName] nvarchar(100),
  [ISPID] bigint,
  [ISPName] nvarchar(100)
);
CREATE TABLE [AppScreenshot] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADCreativeID] bigint,
  [CreateiveName] nvarchar(100),
  [CreativeScreenshotPath] nvarchar(300),
  [SortCode] int,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [AssADBodyFormat] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [Json] nvarchar(4000),
  [Xml] nvarchar(4000)
);
CREATE TABLE [AssAdPrice] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SalesModeID] int,
  [SalesModeName] nvarchar(50),
  [AdSpaceType] int,
  [ShowPrice] decimal(18,5) DEFAULT 0.0,
  [ClickPrice] decimal(18,5) DEFAULT 0.0,
  [StartDate] datetime,
  [EndDate] datetime
);
CREATE TABLE [AssAdSalesMode] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SalesModeName] nvarchar(50),
  [Client] nvarchar(100),
  [DeviceID] nvarchar(100)
);
CREATE TABLE [AssDailyDetailDataReport] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [StatisticsDate] datetime,
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [IndependentAudience] bigint,
  [NewAudience] bigint,
  [CumulativeAudience] bigint
);
CREATE TABLE [AssHourlyDetailDataReport] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [StatisticsDate] datetime,
  [TimeSegment] varchar(20),
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [IndependentAudience] bigint,
  [NewAudience] bigint,
  [CumulativeAudience] bigint
);
CREATE TABLE [ASSLoginLog] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [AdvertisersName] nvarchar(150),
  [LoginIP] nvarchar(100),
  [LoginTime] datetime
);
CREATE TABLE [ASSOperationLog] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ActionType] nvarchar(50),
  [OperationDetail] nvarchar(500),
  [AdvertisersID] bigint,
  [AdvertisersName] nvarchar(150),
  [OperationIP] nvarchar(100),
  [OperationTime] datetime
);
CREATE TABLE [AssOrderCreativeSchema] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [ADCreativeTypeID] bigint,
  [ADCreativeClickEffectID] bigint,
  [ShowInteractive] nvarchar(20),
  [SchemaCode] nvarchar(50)
);
CREATE TABLE [AssOrderTrace] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADOrderID] bigint,
  [TraceSiteID] bigint
);
CREATE TABLE [AssSchema] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADCreativeID] bigint,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeTypeID] bigint,
  [ADCreativeClickEffectID] bigint,
  [ShowInteractive] nvarchar(20),
  [SchemaCode] nvarchar(50)
);
CREATE TABLE [AudienceAnalysis] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [ADBroadcastDate] datetime,
  [IndependentAudience] bigint,
  [NewAudience] bigint,
  [CumulativeAudience] bigint
);
CREATE TABLE [AudienceApplicationAnalysis] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [ADBroadcastDate] datetime,
  [ApplicationKey] nvarchar(100),
  [ApplicationName] nvarchar(100),
  [DistributNum] bigint
);
CREATE TABLE [AudienceAreaAnalysis] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [ADBroadcastDate] datetime,
  [ProvinceID] bigint,
  [ProvinceName] nvarchar(50),
  [CityID] bigint,
  [CityName] nvarchar(50),
  [Longitude] nvarchar(50),
  [Dimensions] nvarchar(50),
  [DistributNum] bigint
);
CREATE TABLE [AudienceNetworkAnalysis] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [ADBroadcastDate] datetime,
  [NetworkManner] bigint,
  [NetworkMannerName] nvarchar(100),
  [DistributNum] bigint
);
CREATE TABLE [AudienceNetworkAnalysisISP] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [ADBroadcastDate] datetime,
  [ISPID] bigint,
  [ISPName] nvarchar(100),
  [DistributNum] bigint
);
CREATE TABLE [AudiencTerminalAnalysis] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADOrderID] bigint,
  [ADCreativeID] bigint,
  [ADBroadcastDate] datetime,
  [TerminalKey] nvarchar(100),
  [TerminalName] nvarchar(100),
  [DistributNum] bigint
);
CREATE TABLE [BaseCity] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [BaseCountryID] bigint,
  [BaseProvinceID] bigint,
  [Code] nvarchar(20),
  [Name] nvarchar(100),
  [DomesticDirectDial] nvarchar(10),
  [PostCode] nvarchar(10),
  [Longitude] nvarchar(50),
  [Dimensions] nvarchar(50),
  [IsSystem] bit,
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [BaseProvince] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [BaseCountryID] bigint,
  [Code] nvarchar(20),
  [Name] nvarchar(100),
  [DomesticDirectDial] nvarchar(10),
  [PostCode] nvarchar(10),
  [Longitude] nvarchar(50),
  [Dimensions] nvarchar(50),
  [IsSystem] bit,
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [ClickLog] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [OnlyKey] nvarchar(100),
  [OperaSystemID] bigint,
  [OperaSystemName] nvarchar(100),
  [ADPlatformProviderID] bigint,
  [ADPlatformProviderName] nvarchar(100),
  [ADID] bigint,
  [ADName] nvarchar(100),
  [ApplicationID] bigint,
  [MobilePhoneBrandID] bigint,
  [MobilePhoneBrandName] nvarchar(100),
  [MobileModel] nvarchar(100),
  [IPAddress] nvarchar(100),
  [RecordTime] datetime,
  [SDKVersionID] bigint,
  [SDKVersionNumber] nvarchar(50),
  [ADTypeID] bigint,
  [ADTypeName] nvarchar(100),
  [ShowTypeID] bigint,
  [ShowTypeName] nvarchar(100),
  [BillTypeID] bigint,
  [BillTypeIDName] nvarchar(100),
  [ISPID] bigint,
  [ISPName] nvarchar(100)
);
CREATE TABLE [ContactUs] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Title] nvarchar(100),
  [Tel] nvarchar(300),
  [Tax] nvarchar(300),
  [QQ] nvarchar(300),
  [Email] nvarchar(300),
  [ContactAddress] nvarchar(1000),
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] varchar(50),
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] varchar(50),
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [ContactUsInApplication] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SystemApplicationID] bigint,
  [ContactUsID] bigint
);
CREATE TABLE [DataDictionaryCategory] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DictionaryTypeCode] nvarchar(50),
  [DictionaryTypeName] nvarchar(100),
  [ParentID] bigint,
  [NodeDepth] int DEFAULT 1,
  [ParentNodeGroup] nvarchar(100),
  [IsLeafNode] bit DEFAULT 1,
  [Description] nvarchar(300),
  [SortCode] int DEFAULT 1,
  [IsEffective] bit,
  [DeletionStateCode] bit,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [DataDictionaryItem] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [DictionaryItemName] nvarchar(100),
  [DictionaryItemValue] nvarchar(100),
  [DataDictionaryCategoryID] bigint,
  [SortCode] int DEFAULT 1,
  [IsEffective] bit,
  [DeletionStateCode] bit,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [DisplayCase] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ShowCaseName] nvarchar(50),
  [Logo] nvarchar(300),
  [ADImageUrl] nvarchar(300),
  [flashUrl] nvarchar(300),
  [PlatfromID] int,
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [EmailPush] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [EmailSubject] nvarchar(300),
  [EmailType] int,
  [EmailContent] nvarchar,
  [IsRegularlySend] bit DEFAULT 0,
  [SendTime] datetime,
  [SendStatus] int,
  [CreatedOn] datetime,
  [CreatedBy] varchar(50),
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] varchar(50),
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [EmailPushSendObject] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [EmailPushID] bigint,
  [EmailToName] nvarchar(150),
  [EmailToAddress] nvarchar(300),
  [SendTime] datetime,
  [SendStatus] int DEFAULT 0,
  [SendCnt] int DEFAULT 0
);
CREATE TABLE [EmailTemplate] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TemplateCode] nvarchar(50),
  [TemplateName] nvarchar(100),
  [EmailSubject] nvarchar(300),
  [EmailContent] nvarchar,
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] varchar(50),
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] varchar(50),
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [GraphicAdvertis] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [IconName] nvarchar(100),
  [IconAddress] nvarchar(100),
  [SortCode] int,
  [IsEffective] bit,
  [DeletionStateCode] bit,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [MasAdPlatformPrice] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [ADPlatformName] nvarchar(100),
  [Client] int,
  [ClientName] nvarchar(50),
  [DeviceType] int DEFAULT 1,
  [DeviceName] nvarchar(100),
  [AdSpaceType] int,
  [AdSpaceTypeName] nvarchar(30),
  [PayMode] int,
  [PayModeName] nvarchar(20),
  [AdPlatformPrice] decimal(18,5) DEFAULT 0.0,
  [StartDate] datetime,
  [EndDate] datetime,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [MasAreaStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [CompanyName] nvarchar(100),
  [StatisticsDate] datetime,
  [ProvinceName] nvarchar(50),
  [CityName] nvarchar(50),
  [Client] int,
  [ClientName] nvarchar(50),
  [DeviceType] int,
  [DeviceName] nvarchar(100),
  [AdSpaceType] int,
  [AdSpaceTypeName] nvarchar(30),
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [PayMode] int,
  [PayModeName] nvarchar(20),
  [AdPlatformPrice] decimal(18,5),
  [Income] decimal(18,5) DEFAULT 0.0
);
CREATE TABLE [MasChargeFromAPI] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [Client] int,
  [ClientName] nvarchar(50),
  [DeviceType] int,
  [DeviceName] nvarchar(100),
  [AdSpaceType] int,
  [AdSpaceTypeName] nvarchar(30),
  [Request] bigint DEFAULT 0,
  [Impression] bigint DEFAULT 0,
  [Click] bigint DEFAULT 0
);
CREATE TABLE [MasChargeStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [StatisticsDate] datetime,
  [ADPlatformID] bigint,
  [CompanyName] nvarchar(100),
  [PlatformName] nvarchar(100),
  [AdPlatformKey] nvarchar(50),
  [AppID] nvarchar(50),
  [AppName] nvarchar(100),
  [Client] int,
  [ClientName] nvarchar(50),
  [DeviceType] int,
  [DeviceName] nvarchar(100),
  [AdSpaceType] int,
  [AdSpaceTypeName] nvarchar(30),
  [Request] bigint DEFAULT 0,
  [Impression] bigint DEFAULT 0,
  [Click] bigint DEFAULT 0,
  [PayMode] int,
  [PayModeName] nvarchar(20),
  [AdPlatformPrice] decimal(18,5) DEFAULT 0.0,
  [TotalAmount] decimal(18,5) DEFAULT 0.0
);
CREATE TABLE [MasIncomeDailyStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [CompanyName] nvarchar(100),
  [StatisticsDate] datetime,
  [Client] int,
  [ClientName] nvarchar(50),
  [DeviceType] int,
  [DeviceName] nvarchar(100),
  [AdSpaceType] int,
  [AdSpaceTypeName] nvarchar(30),
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [PayMode] int,
  [PayModeName] nvarchar(20),
  [AdPlatformPrice] decimal(18,5),
  [Income] decimal(18,5) DEFAULT 0.0
);
CREATE TABLE [MasIncomeHourStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [CompanyName] nvarchar(100),
  [StatisticsDate] datetime,
  [TimeSegment] varchar(20),
  [Client] int,
  [ClientName] nvarchar(50),
  [DeviceType] int,
  [DeviceName] nvarchar(100),
  [AdSpaceType] int,
  [AdSpaceTypeName] nvarchar(30),
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [PayMode] int,
  [PayModeName] nvarchar(20),
  [AdPlatformPrice] decimal(18,5),
  [Income] decimal(18,5) DEFAULT 0.0
);
CREATE TABLE [MasIncomeMonthlyStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [CompanyName] nvarchar(100),
  [Years] varchar(4),
  [Months] varchar(2),
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [Income] decimal(18,5) DEFAULT 0.0
);
CREATE TABLE [MASLoginLog] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [ADPlatformProviderName] nvarchar(150),
  [LoginIP] nvarchar(100),
  [LoginTime] datetime
);
CREATE TABLE [MASOperationLog] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ActionType] nvarchar(50),
  [OperationDetail] nvarchar(500),
  [ADPlatformProviderID] bigint,
  [ADPlatformProviderName] nvarchar(150),
  [OperationIP] nvarchar(100),
  [OperationTime] datetime
);
CREATE TABLE [MasSdkChargeFromAPI] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [SDKID] bigint,
  [CID] bigint,
  [Request] bigint DEFAULT 0,
  [Impression] bigint DEFAULT 0,
  [Click] bigint DEFAULT 0
);
CREATE TABLE [MasSdkDailyStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [CompanyName] nvarchar(100),
  [SDKVersionNumber] nvarchar(50),
  [StatisticsDate] datetime,
  [Client] int,
  [ClientName] nvarchar(50),
  [DeviceType] int,
  [DeviceName] nvarchar(100),
  [AdSpaceType] int,
  [AdSpaceTypeName] nvarchar(30),
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [PayMode] int,
  [PayModeName] nvarchar(20),
  [AdPlatformPrice] decimal(18,5),
  [Income] decimal(18,5) DEFAULT 0.0
);
CREATE TABLE [MasSdkHourStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [CompanyName] nvarchar(100),
  [SDKVersionNumber] nvarchar(50),
  [StatisticsDate] datetime,
  [TimeSegment] varchar(20),
  [Client] int,
  [ClientName] nvarchar(50),
  [DeviceType] int,
  [DeviceName] nvarchar(100),
  [AdSpaceType] int,
  [AdSpaceTypeName] nvarchar(30),
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [PayMode] int,
  [PayModeName] nvarchar(20),
  [AdPlatformPrice] decimal(18,5),
  [Income] decimal(18,5) DEFAULT 0.0
);
CREATE TABLE [MasSdkMonthlyStatistics] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ADPlatformProviderID] bigint,
  [CompanyName] nvarchar(100),
  [Client] int,
  [ClientName] nvarchar(50),
  [SDKVersionNumber] nvarchar(50),
  [Years] varchar(4),
  [Months] varchar(2),
  [RequestNum] bigint DEFAULT 0,
  [ShowNum] bigint DEFAULT 0,
  [ClickNum] bigint DEFAULT 0,
  [Income] decimal(18,5) DEFAULT 0.0
);
CREATE TABLE [Module] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Code] nvarchar(100),
  [Name] nvarchar(100),
  [Description] nvarchar(300),
  [SmallIcon] nvarchar(300),
  [MiddleIcon] nvarchar(300),
  [LargeIcon] nvarchar(300),
  [AccessAddress] nvarchar(300),
  [ParentID] bigint,
  [SystemApplicationID] bigint,
  [ModuleCategory] nvarchar(1),
  [NodeLevel] int,
  [IsPublic] bit,
  [IsShow] bit,
  [IsDefault] bit,
  [SortCode] int DEFAULT 1,
  [IsEffective] bit,
  [DeletionStateCode] bit,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [MonitorSoftware] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Description] nvarchar(500),
  [AndroidDownload] nvarchar(300),
  [IOSDownload] nvarchar(300),
  [WPDownload] nvarchar(300),
  [SortCode] int,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [Notice] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [NoticeType] int,
  [Subject] nvarchar(200),
  [Summary] nvarchar(1000),
  [Content] nvarchar,
  [PublishTime] datetime,
  [ClickNum] int DEFAULT 0,
  [IsTop] bit DEFAULT 0,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] varchar(50),
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] varchar(50),
  [ModifiedByName] nvarchar(150),
  [ImgUrl] nvarchar(300)
);
CREATE TABLE [NoticeInApplication] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SystemApplicationID] bigint,
  [NoticeID] bigint
);
CREATE TABLE [Organization] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [OrganizationCode] nvarchar(50),
  [OrganizationName] nvarchar(300),
  [ParentID] bigint,
  [SortCode] int,
  [IsEffective] bit,
  [DeletionStateCode] bit,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [OssApiUpload] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Version] nvarchar(30),
  [DocumentVersion] nvarchar(30),
  [Description] nvarchar(100),
  [UploadUrl] nvarchar(300),
  [UploadTime] datetime DEFAULT CURRENT_TIMESTAMP,
  [IsDefault] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] varchar(50),
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] varchar(50),
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [OSSLoginLog] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [UserID] bigint,
  [LoginUserName] nvarchar(150),
  [LoginIP] nvarchar(100),
  [LoginTime] datetime
);
CREATE TABLE [OSSOperationLog] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ActionType] nvarchar(50),
  [OperationDetail] nvarchar(500),
  [UserID] bigint,
  [LoginUserName] nvarchar(150),
  [OperationIP] nvarchar(100),
  [OperrationTime] datetime
);
CREATE TABLE [OssTracePara] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ParaName] nvarchar(50),
  [ParaDesc] nvarchar(150),
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [OssTraceSite] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [WebsiteName] nvarchar(100),
  [TraceUrl] nvarchar(300),
  [IsNeed] bit DEFAULT 0,
  [IsEffective] bit DEFAULT 1,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150),
  [SortNum] bigint,
  [TraceType] int
);
CREATE TABLE [OssTraceSitePara] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [TraceSiteID] bigint,
  [ParaID] int
);
CREATE TABLE [PrepaidAccounts] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AccountBank] nvarchar(300),
  [AccountName] nvarchar(300),
  [Account] nvarchar(300),
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [RealTimeBroadcastList] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AdvertisersID] bigint,
  [ADCreativeID] bigint,
  [MobilePhoneBrandsID] bigint,
  [MobilePhoneBrandsName] nvarchar(100),
  [MobilePhoneModelID] bigint,
  [MobilePhoneBackgroundUrl] nvarchar(300),
  [MobilePhoneModelName] nvarchar(100),
  [ShowTime] datetime,
  [ISPID] bigint,
  [ISPName] nvarchar(100),
  [NetWorkModelID] bigint,
  [NetWorkModelName] nvarchar(100),
  [Intro] nvarchar(300),
  [APPScreenshotUrl] nvarchar(300),
  [ShowLocation] int
);
CREATE TABLE [ShowLog] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [OnlyKey] nvarchar(100),
  [OperaSystemID] bigint,
  [OperaSystemName] nvarchar(100),
  [ADPlatformProviderID] bigint,
  [ADPlatformProviderName] nvarchar(150),
  [ADID] bigint,
  [ADName] nvarchar(150),
  [ApplicationID] bigint,
  [MobilePhoneBrandID] bigint,
  [MobilePhoneBrandName] nvarchar(100),
  [MobileModel] nvarchar(100),
  [IPAddress] nvarchar(100),
  [RecordTime] datetime,
  [SDKVersionID] bigint,
  [SDKVersionNumber] nvarchar(50),
  [ADTypeID] bigint,
  [ADTypeName] nvarchar(100),
  [ShowTypeID] bigint,
  [ShowTypeName] nvarchar(100),
  [BillTypeID] bigint,
  [BillTypeName] nvarchar(100),
  [ISPID] bigint,
  [ISPName] nvarchar(100)
);
CREATE TABLE [SystemApplication] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [AppCode] nvarchar(100),
  [AppName] nvarchar(100),
  [AppDescription] nvarchar(300),
  [AppWebSite] nvarchar(300),
  [IsDefault] bit DEFAULT 0,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [SystemRole] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [RoleName] nvarchar(50),
  [Description] nvarchar(300),
  [SortCode] int,
  [IsDefault] bit DEFAULT 0,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [User] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [LoginAccount] nvarchar(150),
  [UserName] nvarchar(150),
  [UserPassword] nvarchar(300),
  [LoginNum] int,
  [OrganizationID] bigint,
  [CurrentLoginTime] datetime,
  [LastLoginTtime] datetime,
  [CurrentLoginIP] nvarchar(100),
  [LastIP] nvarchar(100),
  [IsDefault] bit DEFAULT 0,
  [Status] int,
  [SortCode] int,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE [UserPermissionScope] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [ResourceCategory] nvarchar(100),
  [ResourceId] nvarchar(100),
  [TargetCategory] nvarchar(100),
  [TargetId] nvarchar(100),
  [Permission] bigint,
  [PermissionConstraint] nvarchar(200),
  [IsDefaultData] bit DEFAULT 0
);
CREATE TABLE [UserRole] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [UserID] bigint,
  [SystemRoleID] bigint
);
-- Lookups, searches, site content: the views of the IsView entities (vwNotice, vwContactUs,
-- vwCooperationPartners, vwUserEmailInfo), columns as their BindColumns say, joined from the tables the names
-- imply; the partner tables behind vwCooperationPartners (SystemApplication's CooperationPartnersInApplications).
CREATE TABLE IF NOT EXISTS [CooperationPartners] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [PartnersName] nvarchar(50),
  [PartnersImageUrl] nvarchar(300),
  [WebSite] nvarchar(300),
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] varchar(50),
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] varchar(50),
  [ModifiedByName] nvarchar(150)
);
CREATE TABLE IF NOT EXISTS [CooperationPartnersInApplication] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [SystemApplicationID] bigint,
  [CooperationPartnersID] bigint
);
CREATE VIEW [vwNotice] AS
  SELECT sa.[AppCode] AS [AppCode], n.[ID] AS [ID], n.[NoticeType] AS [NoticeType], n.[Subject] AS [Subject],
         n.[Summary] AS [Summary], n.[Content] AS [Content], n.[PublishTime] AS [PublishTime], n.[ClickNum] AS [ClickNum],
         n.[IsTop] AS [IsTop], n.[IsEffective] AS [IsEffective], n.[DeletionStateCode] AS [DeletionStateCode],
         n.[CreatedOn] AS [CreatedOn], n.[CreatedBy] AS [CreatedBy], n.[CreatedByName] AS [CreatedByName],
         n.[ModifiedOn] AS [ModifiedOn], n.[ModifiedBy] AS [ModifiedBy], n.[ModifiedByName] AS [ModifiedByName],
         n.[ImgUrl] AS [ImgUrl]
  FROM [Notice] n
  JOIN [NoticeInApplication] nia ON nia.[NoticeID] = n.[ID]
  JOIN [SystemApplication] sa ON sa.[ID] = nia.[SystemApplicationID];
CREATE VIEW [vwContactUs] AS
  SELECT sa.[AppCode] AS [AppCode], c.[ID] AS [ID], c.[Title] AS [Title], c.[Tel] AS [Tel], c.[Tax] AS [Tax],
         c.[QQ] AS [QQ], c.[Email] AS [Email], c.[ContactAddress] AS [ContactAddress], c.[SortCode] AS [SortCode],
         c.[IsEffective] AS [IsEffective], c.[DeletionStateCode] AS [DeletionStateCode], c.[CreatedOn] AS [CreatedOn],
         c.[CreatedBy] AS [CreatedBy], c.[CreatedByName] AS [CreatedByName], c.[ModifiedOn] AS [ModifiedOn],
         c.[ModifiedBy] AS [ModifiedBy], c.[ModifiedByName] AS [ModifiedByName]
  FROM [ContactUs] c
  JOIN [ContactUsInApplication] cia ON cia.[ContactUsID] = c.[ID]
  JOIN [SystemApplication] sa ON sa.[ID] = cia.[SystemApplicationID];
CREATE VIEW [vwCooperationPartners] AS
  SELECT sa.[AppCode] AS [AppCode], p.[ID] AS [ID], p.[PartnersName] AS [PartnersName],
         p.[PartnersImageUrl] AS [PartnersImageUrl], p.[WebSite] AS [WebSite], p.[SortCode] AS [SortCode],
         p.[IsEffective] AS [IsEffective], p.[DeletionStateCode] AS [DeletionStateCode], p.[CreatedOn] AS [CreatedOn],
         p.[CreatedBy] AS [CreatedBy], p.[CreatedByName] AS [CreatedByName], p.[ModifiedOn] AS [ModifiedOn],
         p.[ModifiedBy] AS [ModifiedBy], p.[ModifiedByName] AS [ModifiedByName]
  FROM [CooperationPartners] p
  JOIN [CooperationPartnersInApplication] pia ON pia.[CooperationPartnersID] = p.[ID]
  JOIN [SystemApplication] sa ON sa.[ID] = pia.[SystemApplicationID];
-- vwUserEmailInfo: the mail addresses of the effective advertisers (Type 1) and ad platform providers (Type 2).
CREATE VIEW [vwUserEmailInfo] AS
  SELECT a.[ID] AS [ID], a.[LoginAccountEmail] AS [Email], a.[CompanyName] AS [Name], 1 AS [Type]
  FROM [Advertisers] a WHERE a.[IsEffective] = 1 AND a.[DeletionStateCode] = 0
  UNION ALL
  SELECT p.[ID], p.[LoginEmail], p.[CompanyName], 2
  FROM [ADPlatformProvider] p WHERE p.[IsEffective] = 1 AND p.[DeletionStateCode] = 0;
-- Rows the OSS business rules read: the four data-dictionary pick-lists AssStruct loads,
-- the email templates EmailPlushComon fills in, and the default delivery price.
INSERT INTO [DataDictionaryCategory] ([DictionaryTypeCode], [DictionaryTypeName], [ParentID], [IsEffective], [DeletionStateCode], [CreatedOn], [CreatedBy], [CreatedByName]) VALUES
  ('PutInPlatformType', '投放平台', 0, 1, 0, '2015-01-01 00:00:00.000', 1, 'admin'),
  ('MobileNetWorkType', '运营商', 0, 1, 0, '2015-01-01 00:00:00.000', 1, 'admin'),
  ('NewWorkType', '联网方式', 0, 1, 0, '2015-01-01 00:00:00.000', 1, 'admin'),
  ('SexSectionType', '年龄段', 0, 1, 0, '2015-01-01 00:00:00.000', 1, 'admin');
INSERT INTO [DataDictionaryItem] ([DictionaryItemName], [DictionaryItemValue], [DataDictionaryCategoryID], [IsEffective], [DeletionStateCode])
  SELECT n, v, (SELECT [ID] FROM [DataDictionaryCategory] WHERE [DictionaryTypeCode] = c), 1, d FROM (
    SELECT 'PutInPlatformType' AS c, 'iOS' AS n, '2' AS v, 0 AS d UNION ALL
    SELECT 'PutInPlatformType', '其他', '10', 0 UNION ALL
    SELECT 'PutInPlatformType', 'Android', '1', 0 UNION ALL
    SELECT 'PutInPlatformType', 'Windows Phone', '3', 0 UNION ALL
    SELECT 'MobileNetWorkType', '中国移动', '1', 0 UNION ALL
    SELECT 'MobileNetWorkType', '中国联通', '2', 0 UNION ALL
    SELECT 'MobileNetWorkType', '中国电信', '3', 0 UNION ALL
    SELECT 'NewWorkType', 'WIFI', '1', 0 UNION ALL
    SELECT 'NewWorkType', '2G', '2', 0 UNION ALL
    SELECT 'NewWorkType', '3G', '3', 0 UNION ALL
    SELECT 'NewWorkType', 'GPRS', '9', 1 UNION ALL
    SELECT 'SexSectionType', '18岁以下', '1', 0 UNION ALL
    SELECT 'SexSectionType', '18-30岁', '2', 0 UNION ALL
    SELECT 'SexSectionType', '30岁以上', '3', 0);
INSERT INTO [EmailTemplate] ([TemplateCode], [TemplateName], [EmailSubject], [EmailContent], [IsEffective], [DeletionStateCode], [CreatedOn], [CreatedBy], [CreatedByName]) VALUES
  ('ASSRegisterActivate', '广告主注册激活', '广告主账号激活', '[#name#]您好：您的账号[#account#]已开通，密码[#pwd#]，激活码[#safeCode#]', 1, 0, '2015-01-01 00:00:00.000', '1', 'admin'),
  ('MASRegisterActivate', '媒介注册激活', '媒介账号激活', '[#name#]您好：您的账号[#account#]已开通，密码[#pwd#]，激活码[#safeCode#]', 1, 0, '2015-01-01 00:00:00.000', '1', 'admin'),
  ('ASSFailActivate', '广告主注册未通过', '广告主注册未通过', '[#name#]您好：您的账号[#account#]未通过审核', 0, 0, '2015-01-01 00:00:00.000', '1', 'admin'),
  ('ASSForgetPassword', '广告主找回密码', '找回密码', '[#name#]您好：账号[#account#]的验证码为[#safeCode#]', 1, 0, '2015-01-01 00:00:00.000', '1', 'admin'),
  ('SDKAuditPass', 'SDK审核通过', 'SDK审核通过', '[#name#]您好：账号[#account#]的SDK [#sdkName#] [#versionNumber#] 已审核通过', 1, 0, '2015-01-01 00:00:00.000', '1', 'admin'),
  ('SDKAuditFail', 'SDK审核未通过', 'SDK审核未通过', '[#name#]您好：账号[#account#]的SDK [#sdkName#] [#versionNumber#] 未通过审核，原因：[#reason#]', 1, 0, '2015-01-01 00:00:00.000', '1', 'admin'),
  ('MasApiDoumentUpdate', 'API文档更新', 'API文档更新通知', 'API文档已更新，请登录查看', 1, 0, '2015-01-01 00:00:00.000', '1', 'admin');
INSERT INTO [AdvertisersDeliveryPrice] ([PriceConfigurationItems], [ShowAmountPutInPrice], [TrafficPutInPrice], [IsDefault], [SortCode], [IsEffective], [DeletionStateCode], [CreatedOn], [CreatedBy], [CreatedByName]) VALUES
  ('默认投放价格', 5.5, 0.8, 1, 1, 1, 0, '2015-01-01 00:00:00.000', 1, 'admin'),
  ('促销投放价格', 4, 0.6, 0, 2, 1, 0, '2015-01-01 00:00:00.000', 1, 'admin');
-- Charts, exports, MAS: columns the chart SQL reads that the entities do not bind
-- (AdvertisersDetailInfo.GetData, AudienceAreaAnalysis.GetData/GetList),
-- and the MAS dashboard procedures (T-SQL, one GO batch each; run by the stand-in's tsql.py).
ALTER TABLE [AdvertisersDetailInfo] ADD COLUMN [CreativeTotal] int DEFAULT 0;
ALTER TABLE [AdvertisersDetailInfo] ADD COLUMN [PassAuditCreativeNum] int DEFAULT 0;
ALTER TABLE [AdvertisersDetailInfo] ADD COLUMN [WaitAuditCreativeNum] int DEFAULT 0;
ALTER TABLE [AdvertisersDetailInfo] ADD COLUMN [NotAuditCreativeNum] int DEFAULT 0;
ALTER TABLE [AdvertisersDetailInfo] ADD COLUMN [StopCreativeNum] int DEFAULT 0;
ALTER TABLE [AdvertisersDetailInfo] ADD COLUMN [DeleteCreativeNum] int DEFAULT 0;
ALTER TABLE [AudienceAreaAnalysis] ADD COLUMN [DistributNumCPM] bigint DEFAULT 0;
ALTER TABLE [AudienceAreaAnalysis] ADD COLUMN [DistributNumCPC] bigint DEFAULT 0;
GO
-- Per client (1 Android, 2 iOS, 3 WP) of one ad platform provider, over all its SDK monthly statistics:
-- incomestr/showstr/clickstr = 'SDKVersion:value' items, largest first, comma separated;
-- totalstr = 'income,shows,clicks' (income with 2 decimals).
CREATE PROCEDURE [Pro_GetSdkDataStrings]
    @adppId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT c.Client,
        (SELECT STRING_AGG(x.item, ',') WITHIN GROUP (ORDER BY x.v DESC, x.item)
           FROM (SELECT TOP 1000 SDKVersionNumber + ':' + LTRIM(STR(SUM(Income), 18, 2)) AS item, SUM(Income) AS v
                   FROM MasSdkMonthlyStatistics WHERE ADPlatformProviderID = @adppId AND Client = c.Client
                  GROUP BY SDKVersionNumber ORDER BY SUM(Income) DESC, SDKVersionNumber) x) AS incomestr,
        (SELECT STRING_AGG(x.item, ',') WITHIN GROUP (ORDER BY x.v DESC, x.item)
           FROM (SELECT TOP 1000 SDKVersionNumber + ':' + CONVERT(varchar(20), SUM(ShowNum)) AS item, SUM(ShowNum) AS v
                   FROM MasSdkMonthlyStatistics WHERE ADPlatformProviderID = @adppId AND Client = c.Client
                  GROUP BY SDKVersionNumber ORDER BY SUM(ShowNum) DESC, SDKVersionNumber) x) AS showstr,
        (SELECT STRING_AGG(x.item, ',') WITHIN GROUP (ORDER BY x.v DESC, x.item)
           FROM (SELECT TOP 1000 SDKVersionNumber + ':' + CONVERT(varchar(20), SUM(ClickNum)) AS item, SUM(ClickNum) AS v
                   FROM MasSdkMonthlyStatistics WHERE ADPlatformProviderID = @adppId AND Client = c.Client
                  GROUP BY SDKVersionNumber ORDER BY SUM(ClickNum) DESC, SDKVersionNumber) x) AS clickstr,
        LTRIM(STR(c.Income, 18, 2)) + ',' + CONVERT(varchar(20), c.ShowNum) + ',' + CONVERT(varchar(20), c.ClickNum) AS totalstr
    FROM (SELECT Client, ISNULL(SUM(Income), 0) AS Income, ISNULL(SUM(ShowNum), 0) AS ShowNum, ISNULL(SUM(ClickNum), 0) AS ClickNum
            FROM MasSdkMonthlyStatistics WHERE ADPlatformProviderID = @adppId GROUP BY Client) c
    ORDER BY c.Client
END
GO
-- One row for one ad platform provider, over its area statistics: incomestr/showstr/clickstr =
-- 'Province:value' items, largest first, comma separated; totalstr = 'income;shows;clicks'. No row without data.
CREATE PROCEDURE [Pro_GetMapDataStrings]
    @adppId bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT
        (SELECT STRING_AGG(x.item, ',') WITHIN GROUP (ORDER BY x.v DESC, x.item)
           FROM (SELECT TOP 1000 ProvinceName + ':' + LTRIM(STR(SUM(Income), 18, 2)) AS item, SUM(Income) AS v
                   FROM MasAreaStatistics WHERE ADPlatformProviderID = @adppId
                  GROUP BY ProvinceName ORDER BY SUM(Income) DESC, ProvinceName) x) AS incomestr,
        (SELECT STRING_AGG(x.item, ',') WITHIN GROUP (ORDER BY x.v DESC, x.item)
           FROM (SELECT TOP 1000 ProvinceName + ':' + CONVERT(varchar(20), SUM(ShowNum)) AS item, SUM(ShowNum) AS v
                   FROM MasAreaStatistics WHERE ADPlatformProviderID = @adppId
                  GROUP BY ProvinceName ORDER BY SUM(ShowNum) DESC, ProvinceName) x) AS showstr,
        (SELECT STRING_AGG(x.item, ',') WITHIN GROUP (ORDER BY x.v DESC, x.item)
           FROM (SELECT TOP 1000 ProvinceName + ':' + CONVERT(varchar(20), SUM(ClickNum)) AS item, SUM(ClickNum) AS v
                   FROM MasAreaStatistics WHERE ADPlatformProviderID = @adppId
                  GROUP BY ProvinceName ORDER BY SUM(ClickNum) DESC, ProvinceName) x) AS clickstr,
        LTRIM(STR(ISNULL(SUM(Income), 0), 18, 2)) + ';' + CONVERT(varchar(20), ISNULL(SUM(ShowNum), 0)) + ';'
            + CONVERT(varchar(20), ISNULL(SUM(ClickNum), 0)) AS totalstr
    FROM MasAreaStatistics WHERE ADPlatformProviderID = @adppId
    HAVING COUNT(*) > 0
END
GO
-- The twelve months up to the current one, oldest first: xAs = 'yyyy-MM', yIncome = the provider's income of
-- that month (MasIncomeMonthlyStatistics, 0 when none).
CREATE PROCEDURE [Pro_GetNearestYearTrendData]
    @adppID bigint
AS
BEGIN
    SET NOCOUNT ON
    SELECT CONVERT(varchar(7), m.d, 120) AS xAs,
        CAST(ISNULL((SELECT SUM(s.Income) FROM MasIncomeMonthlyStatistics s
                      WHERE s.ADPlatformProviderID = @adppID AND CAST(s.Years AS int) = YEAR(m.d)
                        AND CAST(s.Months AS int) = MONTH(m.d)), 0) AS DECIMAL(18, 2)) AS yIncome
    FROM (SELECT DATEADD(month, -n.n, GETDATE()) AS d
            FROM (SELECT 0 AS n UNION ALL SELECT 1 UNION ALL SELECT 2 UNION ALL SELECT 3 UNION ALL SELECT 4
                  UNION ALL SELECT 5 UNION ALL SELECT 6 UNION ALL SELECT 7 UNION ALL SELECT 8 UNION ALL SELECT 9
                  UNION ALL SELECT 10 UNION ALL SELECT 11) n) m
    ORDER BY m.d
END
GO
-- The data-dictionary rows that RedisToAss.PostbackSdkCharge looks up
INSERT INTO [DataDictionaryCategory] ([DictionaryTypeCode], [DictionaryTypeName], [IsEffective], [DeletionStateCode]) VALUES ('ClientType', '系统', 1, 0);
INSERT INTO [DataDictionaryCategory] ([DictionaryTypeCode], [DictionaryTypeName], [IsEffective], [DeletionStateCode]) VALUES ('DeviceType', '设备类型', 1, 0);
INSERT INTO [DataDictionaryCategory] ([DictionaryTypeCode], [DictionaryTypeName], [IsEffective], [DeletionStateCode]) VALUES ('AdSpaceType', '广告位类型', 1, 0);
INSERT INTO [DataDictionaryItem] ([DictionaryItemName], [DictionaryItemValue], [DataDictionaryCategoryID], [SortCode], [IsEffective], [DeletionStateCode])
  SELECT v.name, v.value, c.[ID], v.value, 1, 0 FROM [DataDictionaryCategory] c JOIN (
    SELECT 'ClientType' code, 'android' name, '1' value UNION ALL SELECT 'ClientType', 'ios', '2' UNION ALL SELECT 'ClientType', 'wp', '3'
    UNION ALL SELECT 'DeviceType', '手机', '1' UNION ALL SELECT 'DeviceType', '平板', '2'
    UNION ALL SELECT 'AdSpaceType', 'Banner', '1' UNION ALL SELECT 'AdSpaceType', '插屏', '2' UNION ALL SELECT 'AdSpaceType', '全屏', '3') v
  ON c.[DictionaryTypeCode] = v.code;
-- The country table behind BaseProvince.BaseCountry / BaseCity.BaseCountry (entity BaseCountry)
CREATE TABLE IF NOT EXISTS [BaseCountry] (
  [ID] INTEGER PRIMARY KEY AUTOINCREMENT,
  [Code] nvarchar(20),
  [Name] nvarchar(100),
  [ShortName] nvarchar(50),
  [CRCode] nvarchar(20),
  [Longitude] nvarchar(50),
  [Dimensions] nvarchar(50),
  [IsSystem] bit,
  [SortCode] int DEFAULT 1,
  [IsEffective] bit DEFAULT 1,
  [DeletionStateCode] bit DEFAULT 0,
  [CreatedOn] datetime,
  [CreatedBy] bigint,
  [CreatedByName] nvarchar(150),
  [ModifiedOn] datetime,
  [ModifiedBy] bigint,
  [ModifiedByName] nvarchar(150)
);
