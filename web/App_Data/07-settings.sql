-- System settings (include/ADVConfig.aspx and its neighbours), charts menu, lookups, option lists, clock-in and
-- reminders: schema and the rows these pages show that no page of the program writes.

-- ADVConfig: role groups, duplicate checks, numbering rules, default values, time limits, currency, SMTP.
CREATE TABLE IF NOT EXISTS StarCRM_RoleG (
	id integer PRIMARY KEY AUTOINCREMENT,
	gname text COLLATE NOCASE,
	ginfo text COLLATE NOCASE
);
CREATE TABLE StarCRM_RepCHK (
	id integer PRIMARY KEY AUTOINCREMENT,
	tname text COLLATE NOCASE,
	tc text COLLATE NOCASE
);
CREATE TABLE StarCRM_code (
	id integer PRIMARY KEY AUTOINCREMENT,
	tname text COLLATE NOCASE,
	tc text COLLATE NOCASE,
	StartWith text COLLATE NOCASE
);
CREATE TABLE StarCRM_Default (
	id integer PRIMARY KEY AUTOINCREMENT,
	tname text COLLATE NOCASE,
	tc text COLLATE NOCASE,
	DefaultValue text COLLATE NOCASE
);
CREATE TABLE StarCRM_LimitTime (
	id integer PRIMARY KEY AUTOINCREMENT,
	tname text COLLATE NOCASE,
	days integer DEFAULT 0
);
CREATE TABLE StarCRM_money (
	id integer PRIMARY KEY AUTOINCREMENT,
	mtype text COLLATE NOCASE
);
CREATE TABLE StarCRM_SMTP (
	id integer PRIMARY KEY AUTOINCREMENT,
	name text COLLATE NOCASE,
	pass text
);
-- Column limits per employee (read by the pickers and record pages; written on the employee page).
CREATE TABLE IF NOT EXISTS StarCRM_limit (
	id integer PRIMARY KEY AUTOINCREMENT,
	Tname text COLLATE NOCASE,
	Tc text COLLATE NOCASE,
	employee text COLLATE NOCASE
);
CREATE TABLE IF NOT EXISTS StarCRM_limitEdit (
	id integer PRIMARY KEY AUTOINCREMENT,
	Tname text COLLATE NOCASE,
	Tc text COLLATE NOCASE,
	employee text COLLATE NOCASE
);

-- Lookup links (GL), linked fields (Pluslist), calculation formulas (CalcAdd), clock-in (Checkcard).
CREATE TABLE StarCRM_Link (
	id integer PRIMARY KEY AUTOINCREMENT,
	dtitle text COLLATE NOCASE,
	mt text COLLATE NOCASE,
	dt text COLLATE NOCASE,
	mf text COLLATE NOCASE,
	df text COLLATE NOCASE,
	ord integer DEFAULT 1
);
CREATE TABLE StarCRM_Sel (
	id integer PRIMARY KEY AUTOINCREMENT,
	fname text COLLATE NOCASE,
	tname text COLLATE NOCASE,
	fc text COLLATE NOCASE,
	tc text COLLATE NOCASE
);
CREATE TABLE StarCRM_Calc (
	id integer PRIMARY KEY AUTOINCREMENT,
	tname text COLLATE NOCASE,
	cname text COLLATE NOCASE,
	seval text
);
CREATE TABLE StarCRM_Check (
	Id integer PRIMARY KEY AUTOINCREMENT,
	name text COLLATE NOCASE,
	ctype text COLLATE NOCASE,
	checkdate datetime COLLATE DATEORDER,
	checktime datetime COLLATE DATEORDER,
	info text COLLATE NOCASE,
	ip text
);

-- Option lists edited by include/EmConfigEditM.aspx.
CREATE TABLE Melvovex_StarCRM_MConfigType (
	Melvovex_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Melvovex_StarCRM_Ctype text COLLATE NOCASE,
	DeleteFlag text DEFAULT 'N'
);
CREATE TABLE Melvovex_StarCRM_MConfig (
	Melvovex_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Melvovex_StarCRM_Name text COLLATE NOCASE,
	Melvovex_StarCRM_Ctype integer,
	Melvovex_StarCRM_Num real DEFAULT 0,
	Melvovex_StarCRM_Info text COLLATE NOCASE DEFAULT '',
	DeleteFlag text DEFAULT 'N'
);

-- The reminder popup (include/NoteOne.aspx) reads these columns of the action table too.
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_Time datetime COLLATE DATEORDER;
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_CoName text COLLATE NOCASE DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_Type text COLLATE NOCASE DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_Way text COLLATE NOCASE DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_Rate text COLLATE NOCASE DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_Prior text COLLATE NOCASE DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_Client text COLLATE NOCASE DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN add_x text DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_Linkman text COLLATE NOCASE DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN add_y text DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_Project text COLLATE NOCASE DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_Department text COLLATE NOCASE DEFAULT '';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN Wsdn_StarCRM_IsPublic text DEFAULT 'N';
ALTER TABLE Wsdn_StarCRM_Action ADD COLUMN IsNotify text DEFAULT 'N';

-- Single settings rows that ADVConfig only updates.
INSERT INTO StarCRM_money (mtype) VALUES ('￥');
INSERT INTO StarCRM_SMTP (name, pass) VALUES ('crm@localhost', '1234');

-- Option types and their options.
INSERT INTO Wsdn_StarCRM_ConfigType (Wsdn_StarCRM_Ctype) VALUES ('客户级别'), ('客户来源');
INSERT INTO Wsdn_StarCRM_Config (Wsdn_StarCRM_Name, Wsdn_StarCRM_Ctype, Wsdn_StarCRM_Num)
SELECT v.column1, t.Wsdn_StarCRM_Id, v.column2 FROM Wsdn_StarCRM_ConfigType t, (VALUES ('VIP客户', 1), ('普通客户', 0)) v
WHERE t.Wsdn_StarCRM_Ctype = '客户级别';
INSERT INTO Melvovex_StarCRM_MConfigType (Melvovex_StarCRM_Ctype) VALUES ('产品类别'), ('付款方式');
INSERT INTO Melvovex_StarCRM_MConfig (Melvovex_StarCRM_Name, Melvovex_StarCRM_Ctype, Melvovex_StarCRM_Num)
SELECT '软件', Melvovex_StarCRM_Id, 1 FROM Melvovex_StarCRM_MConfigType WHERE Melvovex_StarCRM_Ctype = '产品类别';

-- A reminder for admin, as the calendar page would store it.
INSERT INTO Wsdn_StarCRM_Action (Wsdn_StarCRM_Name, Wsdn_StarCRM_Title, Wsdn_StarCRM_Info, Wsdn_StarCRM_Time, Wsdn_StarCRM_FromTime, Wsdn_StarCRM_ToTime, BeforeDay, BeforeHour, BeforeMinute, Wsdn_StarCRM_Type, Wsdn_StarCRM_Way, Wsdn_StarCRM_Prior, Wsdn_StarCRM_Client, Wsdn_StarCRM_Linkman, IsNotify)
VALUES ('admin', '拜访客户', '<p>带上新产品资料</p>', '2026/12/1 9:00:00', '2027/1/5 10:00:00', '2027/1/5 11:30:00', 1, 0, 30, '拜访', '上门', '高', '华北贸易公司', '张经理', 'Y');

