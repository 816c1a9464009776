-- Staff area: departments, cities and provinces (city lookup), column limits and role groups (EmpEdit),
-- objects listed on an employee's page, and the trial accounts' list values as EmpEdit offers them.
CREATE TABLE Melvovex_StarCRM_DepartMent (
	DepartMentCode text COLLATE NOCASE PRIMARY KEY,
	Name text COLLATE NOCASE,
	Manager text COLLATE NOCASE DEFAULT '',
	Phone text COLLATE NOCASE DEFAULT '',
	Fax text COLLATE NOCASE DEFAULT '',
	Address text COLLATE NOCASE DEFAULT '',
	Info text COLLATE NOCASE DEFAULT '',
	DeleteFlag text DEFAULT 'N'
);

CREATE TABLE Melvovex_StarCRM_Province (
	ID integer PRIMARY KEY,
	Province text COLLATE NOCASE
);

CREATE TABLE Melvovex_StarCRM_City (
	ID integer PRIMARY KEY AUTOINCREMENT,
	ProvinceID integer,
	City text COLLATE NOCASE,
	AreaCoding text COLLATE NOCASE,
	ZIP text COLLATE NOCASE
);

-- Column limits per employee (name) and table: StarCRM_limit hides a column, StarCRM_limitEdit locks a field.
CREATE TABLE StarCRM_limit (
	id integer PRIMARY KEY AUTOINCREMENT,
	Tname text COLLATE NOCASE,
	Tc text COLLATE NOCASE,
	employee text COLLATE NOCASE
);

CREATE TABLE StarCRM_limitEdit (
	id integer PRIMARY KEY AUTOINCREMENT,
	Tname text COLLATE NOCASE,
	Tc text COLLATE NOCASE,
	employee text COLLATE NOCASE
);

-- Role groups: Ginfo is the table list appended to an employee's Tabname.
CREATE TABLE StarCRM_RoleG (
	id integer PRIMARY KEY AUTOINCREMENT,
	Gname text COLLATE NOCASE,
	Ginfo text COLLATE NOCASE
);

CREATE TABLE Wsdn_StarCRM_Object (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Name text COLLATE NOCASE,
	Wsdn_StarCRM_Type text COLLATE NOCASE,
	Wsdn_StarCRM_Employee text COLLATE NOCASE,
	Wsdn_StarCRM_Time datetime COLLATE DATEORDER,
	DeleteFlag text DEFAULT 'N'
);

INSERT INTO Melvovex_StarCRM_DepartMent (DepartMentCode, Name, Manager, Phone) VALUES
	('D01', '总经办', 'c', '8001'), ('D02', '市场部', 'a', '8002'), ('D03', '销售部', 'a', '8003'),
	('D04', '财务部', 'c', '8004'), ('D05', '人事部', 'c', '8005'), ('D06', '技术部', 'admin', '8006');

INSERT INTO Melvovex_StarCRM_Province (ID, Province) VALUES (1, '北京市'), (2, '上海市'), (3, '广东省'), (4, '江苏省');
INSERT INTO Melvovex_StarCRM_City (ProvinceID, City, AreaCoding, ZIP) VALUES
	(1, '北京', '010', '100000'), (2, '上海', '021', '200000'),
	(3, '广州', '020', '510000'), (3, '深圳', '0755', '518000'), (3, '珠海', '0756', '519000'),
	(3, '汕头', '0754', '515000'), (3, '佛山', '0757', '528000'), (3, '东莞', '0769', '523000'),
	(4, '南京', '025', '210000'), (4, '苏州', '0512', '215000'), (4, '无锡', '0510', '214000');

INSERT INTO StarCRM_RoleG (Gname, Ginfo) VALUES ('客户资料', 'Wsdn_StarCRM_Client'), ('公文', 'Wsdn_StarCRM_Official');

INSERT INTO Wsdn_StarCRM_Object (Wsdn_StarCRM_Name, Wsdn_StarCRM_Type, Wsdn_StarCRM_Employee, Wsdn_StarCRM_Time)
VALUES ('示例客户', '客户', 'a', '2026/1/5 9:00:00');

-- EmpEdit reloads sex, engage type and salary type by the values its lists offer.
UPDATE Wsdn_StarCRM_Employee SET Wsdn_StarCRM_Sex = '男', Wsdn_StarCRM_EngageType = '全职', Wsdn_StarCRM_SalaryType = '月薪'
WHERE Wsdn_StarCRM_Sex = '';
