-- Schema and seed of the tables that login, the frames and home use, and that several parts share.
-- Text compares without case as on SQL Server (COLLATE NOCASE); dates are kept as the program writes them
-- and sort as dates (COLLATE DATEORDER, from the database stand-in); bit columns read back as Boolean.
CREATE TABLE Wsdn_StarCRM_Employee (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Name text COLLATE NOCASE NOT NULL,
	PassWord text COLLATE NOCASE DEFAULT 'gHtwixNg9JYiUUW2jxoLkg==:W//CY2OqScOjFPUB6sEZti2Errw=',
	right1 text DEFAULT '1',
	Wsdn_StarCRM_Salary integer DEFAULT 0,
	Wsdn_StarCRM_Sex text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Department text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_EngageType text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_SalaryType text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Postion text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Tech text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_JoinCompanyTime text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_FirstWorkTime text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Politi text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_OfficePlace text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_BargainBeginTime text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_BargainEndTime text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_GoodAt text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_LeaveTime text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_OldName text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Ename text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Cphone text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Email text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Address text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Postnum text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_RegPlace text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_NationPlace text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Nation text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Mobile text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Fphone text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Birthday text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_ICQ text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_OICQ text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_MSN text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_LT text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_School text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Speciality text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Degree text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Graduate text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_EduLanguage text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_EduLangLevel text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_EduComputer text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_EduInfo text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Bank text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_BankAccount text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_MateName text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_ContactName text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_ContactPhone text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Identity text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_SocietyNO text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_MedicaNO text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_Info text COLLATE NOCASE DEFAULT '',
	Wsdn_StarCRM_IsPublic text DEFAULT 'N',
	Wsdn_StarCRM_Ismerry text DEFAULT 'N',
	Wsdn_StarCRM_IsStay text DEFAULT 'N',
	Tabname text DEFAULT '',
	CheckTb text DEFAULT '',
	PassTb text DEFAULT '',
	Otype text DEFAULT '',
	Audidep text DEFAULT '',
	Trandep text DEFAULT '',
	Apprdep text DEFAULT '',
	Savedep text DEFAULT '',
	upload bit DEFAULT 0,
	report bit DEFAULT 0,
	chart bit DEFAULT 0,
	search bit DEFAULT 0,
	export bit DEFAULT 0,
	pic bit DEFAULT 0,
	download bit DEFAULT 0,
	Notes bit DEFAULT 0,
	Checkman bit DEFAULT 0,
	addoa bit DEFAULT 0,
	listoa bit DEFAULT 0,
	Css text DEFAULT 'Css/Style1.css',
	PageSizeB integer NOT NULL DEFAULT 18,
	PageSizeS integer NOT NULL DEFAULT 6,
	IsOnline text DEFAULT 'N',
	Status text DEFAULT '',
	Locked text DEFAULT 'N',
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Melvovex_StarCRM_LogLogin (
	Melvovex_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Melvovex_StarCRM_Name text COLLATE NOCASE,
	Melvovex_StarCRM_Time datetime COLLATE DATEORDER,
	Melvovex_StarCRM_Ip text COLLATE NOCASE
);

CREATE TABLE Wsdn_StarCRM_Message (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_From text COLLATE NOCASE,
	Wsdn_StarCRM_FromStr text COLLATE NOCASE,
	Wsdn_StarCRM_To text COLLATE NOCASE,
	Wsdn_StarCRM_Title text COLLATE NOCASE,
	Wsdn_StarCRM_Info text COLLATE NOCASE,
	Wsdn_StarCRM_Email text COLLATE NOCASE,
	Wsdn_StarCRM_Type text COLLATE NOCASE,
	Wsdn_StarCRM_Time datetime COLLATE DATEORDER,
	Wsdn_StarCRM_Readtime datetime COLLATE DATEORDER,
	Wsdn_StarCRM_IsChecked text COLLATE NOCASE DEFAULT 'N',
	Wsdn_StarCRM_Status text COLLATE NOCASE DEFAULT 'act',
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Wsdn_StarCRM_Action (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Name text COLLATE NOCASE,
	Wsdn_StarCRM_Title text COLLATE NOCASE,
	Wsdn_StarCRM_Info text COLLATE NOCASE,
	Wsdn_StarCRM_FromTime datetime COLLATE DATEORDER,
	Wsdn_StarCRM_ToTime datetime COLLATE DATEORDER,
	BeforeDay integer DEFAULT 0,
	BeforeHour integer DEFAULT 0,
	BeforeMinute integer DEFAULT 0,
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Wsdn_StarCRM_Notes (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Title text COLLATE NOCASE,
	Wsdn_StarCRM_Info text COLLATE NOCASE,
	Wsdn_StarCRM_Employee text COLLATE NOCASE,
	Wsdn_StarCRM_Time datetime COLLATE DATEORDER,
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Melvovex_StarCRM_Task (
	Melvovex_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Melvovex_StarCRM_TO text COLLATE NOCASE,
	Melvovex_StarCRM_IsChecked text DEFAULT 'N',
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Wsdn_StarCRM_File (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Ole blob,
	Wsdn_StarCRM_ContentType text,
	Wsdn_StarCRM_Name text COLLATE NOCASE,
	Wsdn_StarCRM_Size integer,
	Wsdn_StarCRM_Info text COLLATE NOCASE,
	Wsdn_StarCRM_Client text COLLATE NOCASE,
	Wsdn_StarCRM_Linkman text COLLATE NOCASE,
	Wsdn_StarCRM_Project text COLLATE NOCASE,
	Wsdn_StarCRM_Employee text COLLATE NOCASE,
	Wsdn_StarCRM_Class text COLLATE NOCASE,
	Wsdn_StarCRM_Time datetime COLLATE DATEORDER,
	Wsdn_StarCRM_Prior text COLLATE NOCASE,
	Wsdn_StarCRM_Uploader text COLLATE NOCASE,
	Wsdn_StarCRM_Department text COLLATE NOCASE,
	Wsdn_StarCRM_IsPublic text DEFAULT 'Y',
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Wsdn_StarCRM_Image (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Name text COLLATE NOCASE,
	Wsdn_StarCRM_ContentType text,
	Wsdn_StarCRM_Size integer,
	Wsdn_StarCRM_Info text COLLATE NOCASE,
	Wsdn_StarCRM_Class text COLLATE NOCASE,
	Wsdn_StarCRM_Time datetime COLLATE DATEORDER,
	Wsdn_StarCRM_Employee text COLLATE NOCASE,
	Wsdn_StarCRM_Client text COLLATE NOCASE,
	Wsdn_StarCRM_Linkman text COLLATE NOCASE,
	Wsdn_StarCRM_Project text COLLATE NOCASE,
	Wsdn_StarCRM_Prior text COLLATE NOCASE,
	Wsdn_StarCRM_Uploader text COLLATE NOCASE,
	Wsdn_StarCRM_Department text COLLATE NOCASE,
	Wsdn_StarCRM_IsPublic text DEFAULT 'Y',
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Wsdn_StarCRM_Url (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Name text COLLATE NOCASE,
	Wsdn_StarCRM_Url text COLLATE NOCASE,
	Wsdn_StarCRM_Type text COLLATE NOCASE,
	Wsdn_StarCRM_ObjectId text COLLATE NOCASE,
	Wsdn_StarCRM_Employee text COLLATE NOCASE,
	Wsdn_StarCRM_Time datetime COLLATE DATEORDER,
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Wsdn_StarCRM_ConfigType (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Ctype text COLLATE NOCASE,
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Wsdn_StarCRM_Config (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Name text COLLATE NOCASE,
	Wsdn_StarCRM_Ctype integer,
	Wsdn_StarCRM_Num real DEFAULT 0,
	Wsdn_StarCRM_Info text COLLATE NOCASE DEFAULT '',
	DeleteFlag text DEFAULT 'N'
);

-- Menu trees: main menu, SQL reports, charts.
CREATE TABLE StarCRM_TreeItem (
	id integer PRIMARY KEY AUTOINCREMENT,
	name text COLLATE NOCASE,
	fid integer DEFAULT 0,
	odr integer DEFAULT 0,
	url text DEFAULT '',
	code text DEFAULT '',
	level integer DEFAULT 0
);

CREATE TABLE StarCRM_TreeItemSQL (
	id integer PRIMARY KEY AUTOINCREMENT,
	name text COLLATE NOCASE,
	fid integer DEFAULT 0,
	odr integer DEFAULT 0,
	url text DEFAULT '',
	info text DEFAULT '',
	serachCol text DEFAULT '',
	havingCol text DEFAULT '',
	orderCol text DEFAULT '',
	serachLabel text DEFAULT ''
);

CREATE TABLE StarCRM_TreeItemChart (
	id integer PRIMARY KEY AUTOINCREMENT,
	name text COLLATE NOCASE,
	fid integer DEFAULT 0,
	odr integer DEFAULT 0,
	url text DEFAULT '',
	tname text DEFAULT '',
	flabel text DEFAULT '',
	fvalue text DEFAULT '',
	ula text DEFAULT ''
);

-- The trial accounts that the login page lists. Passwords are kept as PBKDF2 salted hashes (Employee.HashPassword):
-- admin/1234, a/1, b/1, c/1; a new employee starts with the hash of '1', the staff editor's reset value.
INSERT INTO Wsdn_StarCRM_Employee (Wsdn_StarCRM_Name, PassWord, right1, Wsdn_StarCRM_Department, Tabname, Otype, Audidep, Trandep, Apprdep, Savedep, upload, report, chart, search, export, pic, download, Notes, Checkman, addoa, listoa)
VALUES ('admin', 'BjDjC3rUR6kY82be77AQyg==:XghQjPPX0Y2Y/iLtMfpwYtejDzI=', '5', '总经办', '*', '*', '*', '*', '*', '*', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1);
INSERT INTO Wsdn_StarCRM_Employee (Wsdn_StarCRM_Name, PassWord, right1, Wsdn_StarCRM_Department, upload, pic, download, Notes, listoa)
VALUES ('a', 'KdD952osA1Yy9BAyrC1c+A==:uPq0zZMCO8i0e7JYv3A0Ap4TzAs=', '3', '市场部', 1, 1, 1, 1, 1);
INSERT INTO Wsdn_StarCRM_Employee (Wsdn_StarCRM_Name, PassWord, right1, Wsdn_StarCRM_Department)
VALUES ('b', 'JdiOpOIB0WWZplpw9W1qOg==:DgSGjMDpM1g+I+0m1Of42Iz/Ras=', '1', '市场部');
INSERT INTO Wsdn_StarCRM_Employee (Wsdn_StarCRM_Name, PassWord, right1, Wsdn_StarCRM_Department, upload, report, chart, pic, download, listoa)
VALUES ('c', 'XCbCmH1m1XMzsUCKorvG+Q==:vsxIjxSFcFFDeCN0qGDlPalsecE=', '4', '总经办', 1, 1, 1, 1, 1, 1);

-- Main menu: root branches (fid 0) and the pages they open in the main frame (links relative to include/).
INSERT INTO StarCRM_TreeItem (id, name, fid, odr, url) VALUES
	(1, '信息交流', 0, 1, ''),
	(2, '文档图片', 0, 2, ''),
	(3, '人事管理', 0, 3, ''),
	(4, '办公事务', 0, 4, ''),
	(5, '帮助与配置', 0, 5, ''),
	(11, '消息箱', 1, 1, '../Message/Boxframe.htm'),
	(12, '写消息', 1, 2, '../Message/addmsg.aspx'),
	(21, '文档中心', 2, 1, '../Office/Files.aspx'),
	(22, '上传文档', 2, 2, '../Office/FileUpload.aspx?type=New'),
	(23, '图片库', 2, 3, '../Office/PicUpload.aspx'),
	(24, '上传图片', 2, 4, '../Office/Pic.aspx'),
	(31, '部门列表', 3, 1, '../human/Department.aspx'),
	(32, '城市查询', 3, 2, '../include/citysearch.aspx'),
	(41, '新建公文', 4, 1, '../Infopath/OfficialAdd1.aspx'),
	(42, '公文列表', 4, 2, '../Infopath/OfficialList.aspx'),
	(43, '考勤记录', 4, 3, '../Infopath/Main.aspx'),
	(44, '客户资料关联信息', 4, 4, '../Infopath/WebForm1.aspx?id=Info_client&url=infofoot.aspx%3Fid%3D1'),
	(51, '帮助主题', 5, 1, '../help/Allhelp.aspx'),
	(52, '用户配置中心', 5, 2, '../include/EmployeConfig.aspx');

INSERT INTO Wsdn_StarCRM_Notes (Wsdn_StarCRM_Title, Wsdn_StarCRM_Info, Wsdn_StarCRM_Employee, Wsdn_StarCRM_Time)
VALUES ('欢迎使用客户信息分析系统', '系统已启用，请各部门及时维护客户资料。', 'admin', '2026/12/1 9:00:00');
