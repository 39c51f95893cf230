-- The database the SolleFen reports read (SQL Server, T-SQL). Plain tables, also where the real
-- system had views; the columns are those the reports' SQL and code use.
-- Encrypted columns hold MekmCrypt values (src/Mekm/MekmAes.cs); bit columns are compared with 'false'.

-- Report objects read by the report module's own SQL

-- Users (a view in the real system). __key1 unlocks the four name columns, __key2 the contact,
-- notes and Userdata columns; both are MekmCrypt row keys (NULL: no key, the row is masked).
CREATE TABLE Dr3UsersList (
	__UserID uniqueidentifier PRIMARY KEY,
	__User_IsDeleted bit,
	__UserNr int,
	__key1 varbinary(max),
	__key2 varbinary(max),
	__User_ServicepartnerID uniqueidentifier,
	u_User_ServicePartner_Name nvarchar(255),
	u_User_ServicePartner_Description nvarchar(max),
	U_User_Icon uniqueidentifier,
	U_User_LastnameFirstname nvarchar(max),
	u_User_FirstnameLastname nvarchar(max),
	u_User_Firstname nvarchar(max),
	u_User_Lastname nvarchar(max),
	u_User_Transponder bigint,
	u_User_PkNumber nvarchar(max),
	u_User_Department nvarchar(max),
	u_User_Company nvarchar(max),
	u_User_Phone nvarchar(max),
	u_User_MobilePhone nvarchar(max),
	u_User_Email nvarchar(max),
	u_User_Description1 nvarchar(max),
	u_User_Description2 nvarchar(max),
	u_Notes nvarchar(max),
	u_Userdata_U0 nvarchar(max), u_Userdata_U1 nvarchar(max), u_Userdata_U2 nvarchar(max), u_Userdata_U3 nvarchar(max),
	u_Userdata_U4 nvarchar(max), u_Userdata_U5 nvarchar(max), u_Userdata_U6 nvarchar(max), u_Userdata_U7 nvarchar(max),
	u_Userdata_U8 nvarchar(max), u_Userdata_U9 nvarchar(max), u_Userdata_U10 nvarchar(max), u_Userdata_U11 nvarchar(max),
	u_Userdata_U12 nvarchar(max), u_Userdata_U13 nvarchar(max), u_Userdata_U14 nvarchar(max), u_Userdata_U15 nvarchar(max),
	u_Userdata_U16 nvarchar(max), u_Userdata_U17 nvarchar(max), u_Userdata_U18 nvarchar(max), u_Userdata_U19 nvarchar(max),
	u_Userdata_U20 nvarchar(max), u_Userdata_U21 nvarchar(max), u_Userdata_U22 nvarchar(max), u_Userdata_U23 nvarchar(max),
	u_Userdata_U24 nvarchar(max), u_Userdata_U25 nvarchar(max), u_Userdata_U26 nvarchar(max), u_Userdata_U27 nvarchar(max),
	u_Userdata_U28 nvarchar(max), u_Userdata_U29 nvarchar(max),
	u_User_IsUser bit,
	u_User_IsMaster bit,
	u_User_IsGarage bit,
	u_User_IsLowSpeed bit,
	u_User_Language tinyint
);
GO

-- Modules (a view in the real system).
CREATE TABLE Dr3ModulesList (
	__ModulID uniqueidentifier PRIMARY KEY,
	__Modul_IsDeleted bit,
	__Modul_ServicepartnerID uniqueidentifier,
	m_ServicePartner_Name nvarchar(255),
	m_ServicePartner_Description nvarchar(max),
	__Battery1_ID uniqueidentifier,
	__Battery2_ID uniqueidentifier,
	__Battery3_ID uniqueidentifier,
	M_Modul_Icon uniqueidentifier,
	M_Modul_Name nvarchar(100),
	m_Notes nvarchar(max),
	m_CrashValues_CrashValue1 int,
	m_CrashValues_CrashValue2 int,
	m_CrashValues_CrashValue3 int,
	m_CrashValues_CrashMicValue1 int,
	m_CrashValues_CrashMicValue2 int,
	m_CrashValues_CrashMicValue3 int
);
GO

-- Batteries (a view in the real system); b_Battery_Transponder is hex text like DuTransponderHist.TransponderID.
CREATE TABLE Dr3BatteriesList (
	__BatteryID uniqueidentifier PRIMARY KEY,
	__Battery_IsDeleted bit,
	B_Battery_Icon uniqueidentifier,
	B_Battery_Name nvarchar(100),
	b_Battery_Transponder varchar(10),
	b_Notes nvarchar(max)
);
GO

-- Training events (a view in the real system); the t_ columns hold values encrypted with the shared key.
CREATE TABLE Dr3TrainingEventsList (
	__TrainingEventID uniqueidentifier PRIMARY KEY,
	__IsDeleted bit,
	T_TrainingEvent_Icon uniqueidentifier,
	T_TrainingEvent_Name nvarchar(100),
	t_TrainingEvent_Date datetime,
	t_Trainer_Name nvarchar(max),
	t_Trainer_Title nvarchar(max),
	t_Trainer_Phone nvarchar(max),
	t_Trainer_Mail nvarchar(max),
	t_Notes nvarchar(max)
);
GO

-- Invoices of modules (a view in the real system); Amount in cents.
CREATE TABLE Dr2FiInvoice (
	__InvoiceID uniqueidentifier PRIMARY KEY,
	__ModulID uniqueidentifier,
	__IsDeleted bit,
	__IsSplitted bit,
	InvoiceDate datetime,
	InvoicingCompany nvarchar(255),
	InvoiceNumber nvarchar(100),
	SplittNr int,
	CostType nvarchar(100),
	Amount int
);
GO

-- Alarm profiles; the *Email columns hold address lists encrypted with the shared key.
CREATE TABLE Dr2AlarmProfiles (
	AlarmProfileID uniqueidentifier PRIMARY KEY,
	Icon uniqueidentifier NOT NULL,
	Name nvarchar(100) NOT NULL,
	AlarmSort tinyint NOT NULL,
	Description nvarchar(255) NOT NULL,
	RptParam nvarchar(32),
	RptUseIntervalls bit,
	Intervall1Use bit, Intervall1Name nvarchar(40), Intervall1 int, Intervall1Unit int,
	Intervall2Use bit, Intervall2Name nvarchar(40), Intervall2 int, Intervall2Unit int,
	Intervall3Use bit, Intervall3Name nvarchar(40), Intervall3 int, Intervall3Unit int,
	Intervall4Use bit, Intervall4Name nvarchar(40), Intervall4 int, Intervall4Unit int,
	RptUseUnits bit,
	RptDefaultUnit int,
	IntervallAllowIndividual bit,
	IntervallAllowDisable bit,
	AlarmParam2 int,
	RptUseAlarms bit, RptAlarmParam nvarchar(32), AlarmUsePopup bit, AlarmUseInHW bit, AlarmUseEmail tinyint, AlarmText nvarchar(255), AlarmEmail nvarchar(2000),
	RptUseWarnings bit, RptWarningParam nvarchar(32), WarningUsePopup bit, WarningUseInHW bit, WarningUseEmail tinyint, WarningText nvarchar(255), WarningEmail nvarchar(2000),
	RptUseOverdues bit, RptOverdueParam nvarchar(32), OverdueUsePopup bit, OverdueUseInHW bit, OverdueUseEmail tinyint, OverdueText nvarchar(255), OverdueEmail nvarchar(2000),
	ResetUsePopup bit NOT NULL, ResetUseEmail tinyint, ResetText nvarchar(255) NOT NULL, ResetEmail nvarchar(2000) NOT NULL,
	RptUseChangeLimits bit, ChangeLimitUsePopup bit, ChangeLimitUseEmail tinyint, ChangeLimitText nvarchar(255), ChangeLimitEmail nvarchar(2000),
	PassiveCrash1Use bit, PassiveCrash1UsePopup bit, PassiveCrash1UseEmail tinyint, PassiveCrash1Text nvarchar(255), PassiveCrash1Email nvarchar(2000),
	PassiveCrash2Use bit, PassiveCrash2UsePopup bit, PassiveCrash2UseEmail tinyint, PassiveCrash2Text nvarchar(255), PassiveCrash2Email nvarchar(2000),
	PassiveCrash3Use bit, PassiveCrash3UsePopup bit, PassiveCrash3UseEmail tinyint, PassiveCrash3Text nvarchar(255), PassiveCrash3Email nvarchar(2000),
	ActiveCrash1Use bit, ActiveCrash1UsePopup bit, ActiveCrash1UseEmail tinyint, ActiveCrash1Text nvarchar(255), ActiveCrash1Email nvarchar(2000),
	ActiveCrash2Use bit, ActiveCrash2UsePopup bit, ActiveCrash2UseEmail tinyint, ActiveCrash2Text nvarchar(255), ActiveCrash2Email nvarchar(2000),
	ActiveCrash3Use bit, ActiveCrash3UsePopup bit, ActiveCrash3UseEmail tinyint, ActiveCrash3Text nvarchar(255), ActiveCrash3Email nvarchar(2000)
);
GO

-- Profiles (crash profiles among them, told apart by ProfileType).
CREATE TABLE Dr2Profiles (
	ProfileID uniqueidentifier PRIMARY KEY,
	Icon uniqueidentifier NOT NULL,
	Name nvarchar(100) NOT NULL,
	ProfileType int NOT NULL,
	Description nvarchar(255) NOT NULL,
	IsValid bit NOT NULL,
	CreationTime datetime NOT NULL,
	LastChangeTime datetime NOT NULL,
	UseR2 bit,
	PassiveCrash bit,
	R2PassiveFlash bit,
	R2PassiveRelais bit,
	R2ActiveFlash bit,
	R2ActiveRelais bit,
	DM_T2 int,
	DM_T3 int NOT NULL,
	UseR3 bit,
	CrashCV1 tinyint,
	CrashCV2 tinyint,
	CrashCV3 tinyint,
	DM_T7 int,
	DM_T8 int,
	DM_T9 int,
	UseCSIII bit,
	CS_SetText nvarchar(255),
	CS_Para1 nvarchar(255),
	CS_Para2 nvarchar(255),
	CS_MaxValues nvarchar(255),
	CS_SetTextDescription nvarchar(255)
);
GO

-- A report's selection of IDs (users, modules, profiles …), written by MekmSession.Session.
CREATE TABLE DxNmSession (
	SessionID uniqueidentifier,
	ModulID uniqueidentifier,
	PRIMARY KEY (SessionID, ModulID)
);
GO

-- Log of logins; UserID holds user and battery IDs.
CREATE TABLE DxLog (
	UserID uniqueidentifier,
	ModulID uniqueidentifier,
	LogTime datetime,
	OffTime datetime,
	LogAction int
);
GO

-- Transponders a user or battery had; Unattached NULL while attached.
CREATE TABLE DuTransponderHist (
	UserID uniqueidentifier,
	TransponderID varchar(10),
	Attached datetime,
	Unattached datetime
);
GO

CREATE TABLE UserLinks (
	UserLinkID uniqueidentifier PRIMARY KEY,
	UserID uniqueidentifier,
	UserGroup uniqueidentifier,
	Deleted bit,
	IsBattery bit
);
GO

CREATE TABLE ModulLinks (
	ModulLinkID uniqueidentifier PRIMARY KEY,
	ModulID uniqueidentifier,
	ModulGroup uniqueidentifier,
	Deleted bit
);
GO

-- Group paths (views in the real system), e.g. N'Site \ Hall 2'.
CREATE TABLE UserGroupsPathView (
	GroupID uniqueidentifier PRIMARY KEY,
	TotalPath nvarchar(max)
);
GO

CREATE TABLE ModulGroupsPathView (
	GroupID uniqueidentifier PRIMARY KEY,
	TotalPath nvarchar(max)
);
GO

-- Which user may drive which module (a view in the real system).
CREATE TABLE nmModulUserView (
	UserID uniqueidentifier,
	ModulID uniqueidentifier
);
GO

-- Module classes of users; AlarmState is a DbAlarmLevel.
CREATE TABLE nmUserClass (
	UserID uniqueidentifier,
	ModulClassID uniqueidentifier,
	ValidUntil datetime,
	AlarmTime datetime,
	AlarmState tinyint
);
GO

CREATE TABLE ModulClasses (
	ID uniqueidentifier PRIMARY KEY,
	Icon uniqueidentifier,
	Name nvarchar(100),
	Description nvarchar(255)
);
GO

-- Participants of training events.
CREATE TABLE nmTrainingeventUser (
	UserID uniqueidentifier,
	TrainingEventID uniqueidentifier,
	IsDeleted bit,
	AddedDate datetime,
	CheckedIn bit,
	CheckInDate datetime,
	CheckedOut bit,
	CheckOutDate datetime
);
GO

CREATE TABLE Modules (
	ModulID uniqueidentifier PRIMARY KEY,
	Manufacturer nvarchar(100),
	Model nvarchar(100)
);
GO

-- Tables the maker's libraries read (src/Mekm)

-- Service partners (MekmDsysConfig.ServicePartners_WithDeleted), deleted ones included.
CREATE TABLE DxServicePartners (
	ID uniqueidentifier PRIMARY KEY,
	Name nvarchar(255),
	Description nvarchar(max),
	Deleted bit
);
GO

-- View parameters (MekmDsysConfig.GetParamValueBool), e.g. chkViewUserPhone = '1'.
CREATE TABLE DxDsysConfig (
	ParamName nvarchar(100) PRIMARY KEY,
	ParamValue nvarchar(255)
);
GO

-- Database settings (MekmDatabaseSettings.Load): IndividualCrashThreaholds ('1'/'0'), FinanceCurrencySign (e.g. N' €').
CREATE TABLE DxDatabaseSettings (
	Name nvarchar(100) PRIMARY KEY,
	Value nvarchar(max)
);
GO

-- Named lists of the database settings, Idx from 0: UserExtraFields, ModulExtraFields, BatteryExtraFields
-- (Name and FieldValues: allowed values one per line, '' = free text), UserCounters, UvvAlarm, BtrAlarm,
-- ExpirationDate, BatteryExpirationDate, Language (Name only).
CREATE TABLE DxDatabaseSettingLists (
	ListName nvarchar(50),
	Idx int,
	Name nvarchar(255),
	FieldValues nvarchar(max),
	PRIMARY KEY (ListName, Idx)
);
GO

-- Tables read by the Dr2 table adapters (src/DataSetReportTableAdapters/Dr2TableAdapters.cs); plain tables where
-- the real system had Dr2 views. The adapters also read Dr2Profiles and DxNmSession (SessionID, ModulID).

CREATE TABLE Dr2ModulGroups (
	ModulGroupID uniqueidentifier NOT NULL PRIMARY KEY,
	Icon uniqueidentifier NULL,
	Name nvarchar(100) NOT NULL,
	Description nvarchar(255) NULL,
	CreationTime datetime NULL,
	LastChangeTime datetime NULL
);
GO

CREATE TABLE Dr2UserGroups (
	UserGroupID uniqueidentifier NOT NULL PRIMARY KEY,
	Icon uniqueidentifier NULL,
	Name nvarchar(100) NOT NULL,
	Description nvarchar(255) NULL,
	CreationTime datetime NULL,
	LastChangeTime datetime NULL
);
GO

-- Which user groups may use which module groups.
CREATE TABLE Dr2NmGroups (
	ModulGroupID uniqueidentifier NOT NULL,
	UserGroupID uniqueidentifier NOT NULL,
	PRIMARY KEY (ModulGroupID, UserGroupID)
);
GO

CREATE TABLE Dr2BatteryGroups (
	BatteryGroupID uniqueidentifier NOT NULL PRIMARY KEY,
	Icon uniqueidentifier NULL,
	Name nvarchar(100) NOT NULL,
	Description nvarchar(255) NULL,
	CreationTime datetime NULL,
	LastChangeTime datetime NULL
);
GO

CREATE TABLE Dr2HolidayLists (
	HolidayListID uniqueidentifier NOT NULL PRIMARY KEY,
	Icon uniqueidentifier NULL,
	Name nvarchar(100) NOT NULL,
	Description nvarchar(255) NULL
);
GO

CREATE TABLE Dr2Holidays (
	HolidayID uniqueidentifier NOT NULL PRIMARY KEY,
	HolidayListID uniqueidentifier NOT NULL,
	HolidayDate datetime NOT NULL,
	Name nvarchar(100) NULL
);
GO

-- Weekdays as digits 1 (Monday) to 7, e.g. '12345'; StartTime and EndTime in quarter hours after midnight.
CREATE TABLE Dr2Shifts (
	ShiftID uniqueidentifier NOT NULL PRIMARY KEY,
	Icon uniqueidentifier NULL,
	Name nvarchar(100) NOT NULL,
	Description nvarchar(255) NULL,
	Weekdays nvarchar(7) NULL,
	StartTime int NULL,
	EndTime int NULL,
	HolidayListID uniqueidentifier NULL
);
GO

-- Monthly amounts by operating hours (Btr) and effective hours (Eff).
CREATE TABLE Dr2FiProfiles (
	FiProfileID uniqueidentifier NOT NULL PRIMARY KEY,
	Icon uniqueidentifier NULL,
	Name nvarchar(100) NOT NULL,
	Description nvarchar(255) NULL,
	FinanceMonthBtr float NULL,
	FinanceMonthEff float NULL,
	CreationTime datetime NULL,
	LastChangeTime datetime NULL
);
GO

-- LoadTypes holds load-type codes such as '#50'.
CREATE TABLE Dr2KpiProfiles (
	ProfileID uniqueidentifier NOT NULL PRIMARY KEY,
	Icon uniqueidentifier NULL,
	Name nvarchar(100) NOT NULL,
	Description nvarchar(255) NULL,
	LoadTypes nvarchar(50) NULL,
	LoginTypes nvarchar(50) NULL,
	DepartureControl bit NULL,
	CreationTime datetime NULL,
	LastChangeTime datetime NULL
);
GO

-- The configuration of a signal, engine, battery or service profile (Dr2Profiles.ProfileType 22, 21, 20, 23).
CREATE TABLE Dr2ProfileConfig (
	ProfileID uniqueidentifier NOT NULL PRIMARY KEY,
	UserCount int NOT NULL DEFAULT 0,
	LogCount int NOT NULL DEFAULT 0,
	SmartLockV2Cfg tinyint NULL,
	LoginWithoutSeat bit NOT NULL DEFAULT 0,
	DM5 int NOT NULL DEFAULT 0,
	DM6 int NOT NULL DEFAULT 0,
	SmartLockSleepMode tinyint NULL,
	UseBatteryLog bit NOT NULL DEFAULT 0,
	UseElectrolytLED bit NULL,
	DM4 int NOT NULL DEFAULT 0,
	UseClock bit NOT NULL DEFAULT 0,
	Event1Name nvarchar(40) NULL,
	Event1Description nvarchar(100) NULL,
	Event1OnIcon uniqueidentifier NULL,
	Event1OnText nvarchar(50) NULL,
	Event1OffIcon uniqueidentifier NULL,
	Event1OffText nvarchar(50) NULL,
	Event1LogMode tinyint NULL,
	Event1OnHyst tinyint NULL,
	Event1OffHyst tinyint NULL,
	Event2Name nvarchar(40) NULL,
	Event2Description nvarchar(100) NULL,
	Event2ActivateGarage bit NULL,
	Event2OnIcon uniqueidentifier NULL,
	Event2OnText nvarchar(50) NULL,
	Event2OffIcon uniqueidentifier NULL,
	Event2OffText nvarchar(50) NULL,
	Event2LogMode tinyint NULL,
	Event2OnHyst tinyint NULL,
	Event2OffHyst tinyint NULL,
	EventUsedLogMode tinyint NULL,
	VDISeat tinyint NOT NULL DEFAULT 0,
	GPSTick int NOT NULL DEFAULT 0,
	Heartbeat int NOT NULL DEFAULT 0,
	UseGPSCompression bit NOT NULL DEFAULT 0,
	CompressionDistance int NOT NULL DEFAULT 0,
	CompressionTime int NOT NULL DEFAULT 0,
	LoadSensorMode tinyint NOT NULL DEFAULT 0
);
GO
