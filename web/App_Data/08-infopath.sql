-- InfoPath (issue 8): official documents and their notes, the user-defined tables' labels, links, limits,
-- formulas, saved searches and SQL reports, and a sample user table (Info_client, 客户) with its detail table
-- and a linked table (Info_linkman, 联系人).

-- Official documents. OfficialAdd1 inserts only Title/Otype/Code/Senddep/Sender/SendDate: the lists of
-- OfficialEdit (密级, 保存期限, 归档类目) start at their '-' item, and the handlers stay NULL until processed.
CREATE TABLE StarCRM_Offic (
	id integer PRIMARY KEY AUTOINCREMENT,
	Title text COLLATE NOCASE DEFAULT '',
	Reason text COLLATE NOCASE DEFAULT '',
	Otype text COLLATE NOCASE DEFAULT '',
	SendDate datetime COLLATE DATEORDER,
	Code text COLLATE NOCASE DEFAULT '',
	Shares text COLLATE NOCASE DEFAULT '',
	Pages text COLLATE NOCASE DEFAULT '',
	Slevel text COLLATE NOCASE DEFAULT '-',
	Senddep text COLLATE NOCASE DEFAULT '',
	Sender text COLLATE NOCASE DEFAULT '',
	Info1 text COLLATE NOCASE DEFAULT '',
	Info2 text COLLATE NOCASE DEFAULT '',
	Info3 text COLLATE NOCASE DEFAULT '',
	Info4 text COLLATE NOCASE DEFAULT '',
	Info5 text COLLATE NOCASE DEFAULT '',
	Audidep text COLLATE NOCASE,
	Audier text COLLATE NOCASE,
	Trandep text COLLATE NOCASE,
	Traner text COLLATE NOCASE,
	Apprdep text COLLATE NOCASE,
	Apprer text COLLATE NOCASE,
	Savedep text COLLATE NOCASE,
	Saver text COLLATE NOCASE,
	Limitdate text COLLATE NOCASE DEFAULT '-',
	Oclass text COLLATE NOCASE DEFAULT '-',
	DeleteFlag text DEFAULT 'N'
);

-- Notes (备忘) on a record of any type; the 公文 pages file theirs under Wsdn_StarCRM_Type '公文'.
CREATE TABLE Wsdn_StarCRM_Note (
	Wsdn_StarCRM_Id integer PRIMARY KEY AUTOINCREMENT,
	Wsdn_StarCRM_Name text COLLATE NOCASE,
	Wsdn_StarCRM_Type text COLLATE NOCASE,
	Wsdn_StarCRM_ObjectId text COLLATE NOCASE,
	Wsdn_StarCRM_Employee text COLLATE NOCASE,
	Wsdn_StarCRM_Department text COLLATE NOCASE,
	Wsdn_StarCRM_Time datetime COLLATE DATEORDER,
	Wsdn_StarCRM_Status text COLLATE NOCASE,
	DeleteFlag text DEFAULT 'N'
);

-- Labels of a user table's fields (tname = table): c* and clu* are captions (empty = unused), str* the
-- captions of str1-4; i* "0" shows a field, except i26-i30 and i35-i40, which hold the config type id of
-- that field's list (0 = no list, hidden); w* are column widths.
CREATE TABLE StarCRM_Tabname (
	id integer PRIMARY KEY AUTOINCREMENT,
	tname text COLLATE NOCASE,
	c1 text COLLATE NOCASE DEFAULT '', c2 text COLLATE NOCASE DEFAULT '', c3 text COLLATE NOCASE DEFAULT '', c4 text COLLATE NOCASE DEFAULT '', c5 text COLLATE NOCASE DEFAULT '', c6 text COLLATE NOCASE DEFAULT '', c7 text COLLATE NOCASE DEFAULT '', c8 text COLLATE NOCASE DEFAULT '', c9 text COLLATE NOCASE DEFAULT '', c10 text COLLATE NOCASE DEFAULT '', c11 text COLLATE NOCASE DEFAULT '', c12 text COLLATE NOCASE DEFAULT '', c13 text COLLATE NOCASE DEFAULT '', c14 text COLLATE NOCASE DEFAULT '', c15 text COLLATE NOCASE DEFAULT '', c16 text COLLATE NOCASE DEFAULT '', c17 text COLLATE NOCASE DEFAULT '', c18 text COLLATE NOCASE DEFAULT '', c19 text COLLATE NOCASE DEFAULT '', c20 text COLLATE NOCASE DEFAULT '', c21 text COLLATE NOCASE DEFAULT '', c22 text COLLATE NOCASE DEFAULT '', c23 text COLLATE NOCASE DEFAULT '', c24 text COLLATE NOCASE DEFAULT '', c25 text COLLATE NOCASE DEFAULT '', c26 text COLLATE NOCASE DEFAULT '', c27 text COLLATE NOCASE DEFAULT '', c28 text COLLATE NOCASE DEFAULT '', c29 text COLLATE NOCASE DEFAULT '', c30 text COLLATE NOCASE DEFAULT '', c31 text COLLATE NOCASE DEFAULT '', c32 text COLLATE NOCASE DEFAULT '', c33 text COLLATE NOCASE DEFAULT '', c34 text COLLATE NOCASE DEFAULT '', c35 text COLLATE NOCASE DEFAULT '', c36 text COLLATE NOCASE DEFAULT '', c37 text COLLATE NOCASE DEFAULT '', c38 text COLLATE NOCASE DEFAULT '', c39 text COLLATE NOCASE DEFAULT '', c40 text COLLATE NOCASE DEFAULT '',
	clu1 text COLLATE NOCASE DEFAULT '', clu2 text COLLATE NOCASE DEFAULT '', clu3 text COLLATE NOCASE DEFAULT '', clu4 text COLLATE NOCASE DEFAULT '', clu5 text COLLATE NOCASE DEFAULT '', clu6 text COLLATE NOCASE DEFAULT '', clu7 text COLLATE NOCASE DEFAULT '', clu8 text COLLATE NOCASE DEFAULT '', clu9 text COLLATE NOCASE DEFAULT '', clu10 text COLLATE NOCASE DEFAULT '',
	str1 text COLLATE NOCASE DEFAULT '', str2 text COLLATE NOCASE DEFAULT '', str3 text COLLATE NOCASE DEFAULT '', str4 text COLLATE NOCASE DEFAULT '',
	i1 integer DEFAULT 1, i2 integer DEFAULT 1, i3 integer DEFAULT 1, i4 integer DEFAULT 1, i5 integer DEFAULT 1, i6 integer DEFAULT 1, i7 integer DEFAULT 1, i8 integer DEFAULT 1, i9 integer DEFAULT 1, i10 integer DEFAULT 1, i11 integer DEFAULT 1, i12 integer DEFAULT 1, i13 integer DEFAULT 1, i14 integer DEFAULT 1, i15 integer DEFAULT 1, i16 integer DEFAULT 1, i17 integer DEFAULT 1, i18 integer DEFAULT 1, i19 integer DEFAULT 1, i20 integer DEFAULT 1, i21 integer DEFAULT 1, i22 integer DEFAULT 1, i23 integer DEFAULT 1, i24 integer DEFAULT 1, i25 integer DEFAULT 1, i31 integer DEFAULT 1, i32 integer DEFAULT 1, i33 integer DEFAULT 1, i34 integer DEFAULT 1,
	i26 integer DEFAULT 0, i27 integer DEFAULT 0, i28 integer DEFAULT 0, i29 integer DEFAULT 0, i30 integer DEFAULT 0, i35 integer DEFAULT 0, i36 integer DEFAULT 0, i37 integer DEFAULT 0, i38 integer DEFAULT 0, i39 integer DEFAULT 0, i40 integer DEFAULT 0,
	ilu1 integer DEFAULT 1, ilu2 integer DEFAULT 1, ilu3 integer DEFAULT 1, ilu4 integer DEFAULT 1, ilu5 integer DEFAULT 1, ilu6 integer DEFAULT 1, ilu7 integer DEFAULT 1, ilu8 integer DEFAULT 1, ilu9 integer DEFAULT 1, ilu10 integer DEFAULT 1,
	w1 integer DEFAULT 80, w2 integer DEFAULT 80, w3 integer DEFAULT 80, w4 integer DEFAULT 80, w5 integer DEFAULT 80, w6 integer DEFAULT 80, w7 integer DEFAULT 80, w8 integer DEFAULT 80, w9 integer DEFAULT 80, w10 integer DEFAULT 80, w11 integer DEFAULT 80, w12 integer DEFAULT 80, w13 integer DEFAULT 80, w14 integer DEFAULT 80, w15 integer DEFAULT 80, w16 integer DEFAULT 80, w17 integer DEFAULT 80, w18 integer DEFAULT 80, w19 integer DEFAULT 80, w20 integer DEFAULT 80, w21 integer DEFAULT 80, w22 integer DEFAULT 80, w23 integer DEFAULT 80, w24 integer DEFAULT 80, w25 integer DEFAULT 80, w26 integer DEFAULT 80, w27 integer DEFAULT 80, w28 integer DEFAULT 80, w29 integer DEFAULT 80, w30 integer DEFAULT 80, w31 integer DEFAULT 80, w32 integer DEFAULT 80, w33 integer DEFAULT 80, w34 integer DEFAULT 80, w35 integer DEFAULT 80, w36 integer DEFAULT 80, w37 integer DEFAULT 80, w38 integer DEFAULT 80, w39 integer DEFAULT 80, w40 integer DEFAULT 80,
	wlu1 integer DEFAULT 80, wlu2 integer DEFAULT 80, wlu3 integer DEFAULT 80, wlu4 integer DEFAULT 80, wlu5 integer DEFAULT 80, wlu6 integer DEFAULT 80, wlu7 integer DEFAULT 80, wlu8 integer DEFAULT 80, wlu9 integer DEFAULT 80, wlu10 integer DEFAULT 80
);

-- Labels of a detail table's fields d1-d32 (tname = <table>Detail; an empty label hides the field).
CREATE TABLE StarCRM_TabnameDetail (
	id integer PRIMARY KEY AUTOINCREMENT,
	tname text COLLATE NOCASE,
	d1 text COLLATE NOCASE DEFAULT '', d2 text COLLATE NOCASE DEFAULT '', d3 text COLLATE NOCASE DEFAULT '', d4 text COLLATE NOCASE DEFAULT '', d5 text COLLATE NOCASE DEFAULT '', d6 text COLLATE NOCASE DEFAULT '', d7 text COLLATE NOCASE DEFAULT '', d8 text COLLATE NOCASE DEFAULT '', d9 text COLLATE NOCASE DEFAULT '', d10 text COLLATE NOCASE DEFAULT '', d11 text COLLATE NOCASE DEFAULT '', d12 text COLLATE NOCASE DEFAULT '', d13 text COLLATE NOCASE DEFAULT '', d14 text COLLATE NOCASE DEFAULT '', d15 text COLLATE NOCASE DEFAULT '', d16 text COLLATE NOCASE DEFAULT '', d17 text COLLATE NOCASE DEFAULT '', d18 text COLLATE NOCASE DEFAULT '', d19 text COLLATE NOCASE DEFAULT '', d20 text COLLATE NOCASE DEFAULT '', d21 text COLLATE NOCASE DEFAULT '', d22 text COLLATE NOCASE DEFAULT '', d23 text COLLATE NOCASE DEFAULT '', d24 text COLLATE NOCASE DEFAULT '', d25 text COLLATE NOCASE DEFAULT '', d26 text COLLATE NOCASE DEFAULT '', d27 text COLLATE NOCASE DEFAULT '', d28 text COLLATE NOCASE DEFAULT '', d29 text COLLATE NOCASE DEFAULT '', d30 text COLLATE NOCASE DEFAULT '', d31 text COLLATE NOCASE DEFAULT '', d32 text COLLATE NOCASE DEFAULT ''
);

-- Saved searches per list (sr): Script is the text put into the list's search box.
CREATE TABLE StarCRM_Search (
	id integer PRIMARY KEY AUTOINCREMENT,
	sr text COLLATE NOCASE,
	Script text COLLATE NOCASE,
	title text COLLATE NOCASE
);

-- The sample user tables: 客户 (Info_client) with its detail lines, and 联系人 (Info_linkman), linked by c1.
-- Region c3 and amount c5 of Info_client also feed the charts (09-charts.sql).
CREATE TABLE Info_client (
	"自动编号" integer PRIMARY KEY AUTOINCREMENT,
	c1 text COLLATE NOCASE DEFAULT '', c2 text COLLATE NOCASE DEFAULT '', c3 text COLLATE NOCASE DEFAULT '', c4 text COLLATE NOCASE DEFAULT '', c5 text COLLATE NOCASE DEFAULT '', c6 text COLLATE NOCASE DEFAULT '', c7 text COLLATE NOCASE DEFAULT '', c8 text COLLATE NOCASE DEFAULT '', c9 text COLLATE NOCASE DEFAULT '', c10 text COLLATE NOCASE DEFAULT '', c11 text COLLATE NOCASE DEFAULT '', c12 text COLLATE NOCASE DEFAULT '', c13 text COLLATE NOCASE DEFAULT '', c14 text COLLATE NOCASE DEFAULT '', c15 text COLLATE NOCASE DEFAULT '', c16 text COLLATE NOCASE DEFAULT '', c17 text COLLATE NOCASE DEFAULT '', c18 text COLLATE NOCASE DEFAULT '', c19 text COLLATE NOCASE DEFAULT '', c20 text COLLATE NOCASE DEFAULT '', c21 text COLLATE NOCASE DEFAULT '', c22 text COLLATE NOCASE DEFAULT '', c23 text COLLATE NOCASE DEFAULT '', c24 text COLLATE NOCASE DEFAULT '', c25 text COLLATE NOCASE DEFAULT '', c26 text COLLATE NOCASE DEFAULT '', c27 text COLLATE NOCASE DEFAULT '', c28 text COLLATE NOCASE DEFAULT '', c29 text COLLATE NOCASE DEFAULT '', c30 text COLLATE NOCASE DEFAULT '', c31 text COLLATE NOCASE DEFAULT '', c32 text COLLATE NOCASE DEFAULT '', c33 text COLLATE NOCASE DEFAULT '', c34 text COLLATE NOCASE DEFAULT '', c35 text COLLATE NOCASE DEFAULT '', c36 text COLLATE NOCASE DEFAULT '', c37 text COLLATE NOCASE DEFAULT '', c38 text COLLATE NOCASE DEFAULT '', c39 text COLLATE NOCASE DEFAULT '', c40 text COLLATE NOCASE DEFAULT '',
	str1 text COLLATE NOCASE DEFAULT '', str2 text COLLATE NOCASE DEFAULT '', str3 text COLLATE NOCASE DEFAULT '', str4 text COLLATE NOCASE DEFAULT '',
	lu1 text COLLATE NOCASE DEFAULT '', lu2 text COLLATE NOCASE DEFAULT '', lu3 text COLLATE NOCASE DEFAULT '', lu4 text COLLATE NOCASE DEFAULT '', lu5 text COLLATE NOCASE DEFAULT '', lu6 text COLLATE NOCASE DEFAULT '', lu7 text COLLATE NOCASE DEFAULT '', lu8 text COLLATE NOCASE DEFAULT '', lu9 text COLLATE NOCASE DEFAULT '', lu10 text COLLATE NOCASE DEFAULT '',
	"备注" text COLLATE NOCASE DEFAULT ''
);
CREATE TABLE Info_clientDetail (
	id integer PRIMARY KEY AUTOINCREMENT,
	d1 text COLLATE NOCASE DEFAULT '', d2 text COLLATE NOCASE DEFAULT '', d3 text COLLATE NOCASE DEFAULT '', d4 text COLLATE NOCASE DEFAULT '', d5 text COLLATE NOCASE DEFAULT '', d6 text COLLATE NOCASE DEFAULT '', d7 text COLLATE NOCASE DEFAULT '', d8 text COLLATE NOCASE DEFAULT '', d9 text COLLATE NOCASE DEFAULT '', d10 text COLLATE NOCASE DEFAULT '', d11 text COLLATE NOCASE DEFAULT '', d12 text COLLATE NOCASE DEFAULT '', d13 text COLLATE NOCASE DEFAULT '', d14 text COLLATE NOCASE DEFAULT '', d15 text COLLATE NOCASE DEFAULT '', d16 text COLLATE NOCASE DEFAULT '', d17 text COLLATE NOCASE DEFAULT '', d18 text COLLATE NOCASE DEFAULT '', d19 text COLLATE NOCASE DEFAULT '', d20 text COLLATE NOCASE DEFAULT '', d21 text COLLATE NOCASE DEFAULT '', d22 text COLLATE NOCASE DEFAULT '', d23 text COLLATE NOCASE DEFAULT '', d24 text COLLATE NOCASE DEFAULT '',
	d25 numeric DEFAULT 0, d26 numeric DEFAULT 0, d27 numeric DEFAULT 0, d28 numeric DEFAULT 0, d29 numeric DEFAULT 0, d30 numeric DEFAULT 0, d31 numeric DEFAULT 0, d32 numeric DEFAULT 0
);
CREATE TABLE Info_linkman (
	"自动编号" integer PRIMARY KEY AUTOINCREMENT,
	c1 text COLLATE NOCASE DEFAULT '', c2 text COLLATE NOCASE DEFAULT '', c3 text COLLATE NOCASE DEFAULT '', c4 text COLLATE NOCASE DEFAULT '', c5 text COLLATE NOCASE DEFAULT '', c6 text COLLATE NOCASE DEFAULT '', c7 text COLLATE NOCASE DEFAULT '', c8 text COLLATE NOCASE DEFAULT '', c9 text COLLATE NOCASE DEFAULT '', c10 text COLLATE NOCASE DEFAULT '', c11 text COLLATE NOCASE DEFAULT '', c12 text COLLATE NOCASE DEFAULT '', c13 text COLLATE NOCASE DEFAULT '', c14 text COLLATE NOCASE DEFAULT '', c15 text COLLATE NOCASE DEFAULT '', c16 text COLLATE NOCASE DEFAULT '', c17 text COLLATE NOCASE DEFAULT '', c18 text COLLATE NOCASE DEFAULT '', c19 text COLLATE NOCASE DEFAULT '', c20 text COLLATE NOCASE DEFAULT '', c21 text COLLATE NOCASE DEFAULT '', c22 text COLLATE NOCASE DEFAULT '', c23 text COLLATE NOCASE DEFAULT '', c24 text COLLATE NOCASE DEFAULT '', c25 text COLLATE NOCASE DEFAULT '', c26 text COLLATE NOCASE DEFAULT '', c27 text COLLATE NOCASE DEFAULT '', c28 text COLLATE NOCASE DEFAULT '', c29 text COLLATE NOCASE DEFAULT '', c30 text COLLATE NOCASE DEFAULT '', c31 text COLLATE NOCASE DEFAULT '', c32 text COLLATE NOCASE DEFAULT '', c33 text COLLATE NOCASE DEFAULT '', c34 text COLLATE NOCASE DEFAULT '',
	lu1 text COLLATE NOCASE DEFAULT '', lu2 text COLLATE NOCASE DEFAULT '', lu3 text COLLATE NOCASE DEFAULT '', lu4 text COLLATE NOCASE DEFAULT '',
	"备注" text COLLATE NOCASE DEFAULT ''
);

-- Option lists of the 公文 pages and of the sample table's 客户等级 field (c26).
INSERT INTO Wsdn_StarCRM_ConfigType (Wsdn_StarCRM_Ctype) VALUES ('公文_公文类型'), ('公文_密级'), ('公文_保存期限'), ('公文_归档类目'), ('客户_客户等级');
INSERT INTO Wsdn_StarCRM_Config (Wsdn_StarCRM_Name, Wsdn_StarCRM_Ctype)
SELECT v.column2, t.Wsdn_StarCRM_Id FROM Wsdn_StarCRM_ConfigType t JOIN (VALUES
	('公文_公文类型', '通知'), ('公文_公文类型', '请示'), ('公文_公文类型', '报告'),
	('公文_密级', '普通'), ('公文_密级', '秘密'), ('公文_密级', '机密'),
	('公文_保存期限', '一年'), ('公文_保存期限', '五年'), ('公文_保存期限', '永久'),
	('公文_归档类目', '行政'), ('公文_归档类目', '人事'), ('公文_归档类目', '财务'),
	('客户_客户等级', 'A级'), ('客户_客户等级', 'B级'), ('客户_客户等级', 'C级')) v ON t.Wsdn_StarCRM_Ctype = v.column1;

-- Documents: one waiting, one being processed (audited), one archived.
INSERT INTO StarCRM_Offic (Title, Reason, Otype, SendDate, Code, Senddep, Sender, Info1) VALUES
	('关于元旦放假的通知', '元旦放假安排', '通知', '2026/12/10 9:00:00', '2026-01', '总经办', 'admin', '元旦放假一天。');
INSERT INTO StarCRM_Offic (Title, Reason, Otype, SendDate, Code, Slevel, Senddep, Sender, Info1, Info2, Audidep, Audier) VALUES
	('年度预算请示', '申请明年市场费用', '请示', '2026/12/5 10:30:00', '2026-02', '秘密', '市场部', 'a', '请批准预算。', '同意，报总经理审批。', '总经办', 'admin');
INSERT INTO StarCRM_Offic (Title, Reason, Otype, SendDate, Code, Slevel, Senddep, Sender, Info1, Audidep, Audier, Savedep, Saver, Limitdate, Oclass) VALUES
	('十一月工作报告', '月度总结', '报告', '2026/12/1 16:00:00', '2026-03', '普通', '市场部', 'a', '十一月完成销售目标。', '总经办', 'admin', '总经办', 'admin', '五年', '行政');
INSERT INTO Wsdn_StarCRM_Note (Wsdn_StarCRM_Name, Wsdn_StarCRM_Type, Wsdn_StarCRM_ObjectId, Wsdn_StarCRM_Employee, Wsdn_StarCRM_Department, Wsdn_StarCRM_Time, Wsdn_StarCRM_Status)
SELECT '预算金额请再核对', '公文', id, 'admin', '总经办', '2026/12/6 11:00:00', '备忘' FROM StarCRM_Offic WHERE Code = '2026-02';

-- Saved searches of the 公文 list and of the 客户 list.
INSERT INTO StarCRM_Search (sr, Script, title) VALUES ('公文', '放假', '放假通知'), ('公文', '预算', '预算请示'), ('客户', '北京', '北京客户');

-- 客户: labels (c26 客户等级 lists config type 客户_客户等级; lu1 联系人 is picked from 联系人), records, detail lines.
INSERT INTO StarCRM_Tabname (tname, c1, c2, c3, c4, c5, c6, c26, clu1, str1, i1, i2, i3, i4, i5, i6, i26, ilu1)
SELECT 'Info_client', '客户名称', '联系人', '地区', '电话', '金额', '地址', '客户等级', '业务员', '网址', 0, 0, 0, 0, 0, 0, Wsdn_StarCRM_Id, 0
FROM Wsdn_StarCRM_ConfigType WHERE Wsdn_StarCRM_Ctype = '客户_客户等级';
INSERT INTO Info_client (c1, c2, c3, c4, c5, c6, c26, lu1, str1, "备注") VALUES
	('北京燕莎', '王五', '北京', '010-64567890', '150', '北京朝阳区', 'A级', 'admin', 'www.yansha.example', ''),
	('北京华联', '孙八', '北京', '010-65432109', '220', '北京东城区', 'B级', 'a', '', ''),
	('上海华联', '张三', '上海', '021-62345678', '300', '上海静安区', 'A级', 'admin', '', '老客户'),
	('上海百联', '周九', '上海', '021-63456789', '180', '上海黄浦区', 'C级', 'a', '', ''),
	('上海一百', '吴十', '上海', '021-64567890', '90', '上海徐汇区', 'B级', 'b', '', ''),
	('广州天河', '钱七', '广州', '020-38765432', '100', '广州天河区', 'B级', 'a', '', ''),
	('广州友谊', '郑一', '广州', '020-83456789', '260', '广州越秀区', 'A级', 'admin', '', ''),
	('广州百货', '冯二', '广州', '020-81234567', '120', '广州荔湾区', 'C级', 'b', '', '');
INSERT INTO StarCRM_TabnameDetail (tname, d1, d2, d25, d26, d27) VALUES ('Info_clientDetail', '产品', '型号', '数量', '单价', '金额');
INSERT INTO Info_clientDetail (d1, d2, d25, d26, d27) VALUES ('打印机', 'P-100', 2, 1500, 3000), ('复印纸', 'A4', 10, 25, 250);
INSERT INTO StarCRM_Calc (tname, cname, seval) VALUES ('Info_clientDetail', 'd27', '[d25]*[d26]');

-- 联系人, linked to 客户 by 客户名称 (c1), and 客户 of the same 地区 (c3): the linked rows under a 客户 record,
-- and the pickers of its lu1 and lu2.
INSERT INTO StarCRM_Tabname (tname, c1, c2, c3, c4, i1, i2, i3, i4) VALUES ('Info_linkman', '客户名称', '姓名', '电话', '职务', 0, 0, 0, 0);
INSERT INTO Info_linkman (c1, c2, c3, c4) VALUES
	('北京燕莎', '王五', '13800000001', '采购经理'),
	('北京燕莎', '陈六', '13800000002', '财务'),
	('上海华联', '张三', '13900000001', '总经理');
INSERT INTO StarCRM_Link (dtitle, mt, dt, mf, df, ord) VALUES ('联系人', 'Info_client', 'Info_linkman', 'c1', 'c1', 1),
	('同地区客户', 'Info_client', 'Info_client', 'c3', 'c3', 2);
INSERT INTO StarCRM_Sel (fname, tname, fc, tc) VALUES ('Info_linkman', 'Info_client', 'c2', 'c2');
-- Employee a may open 客户 and 联系人, and does not see 联系人's 电话 (c3).
UPDATE Wsdn_StarCRM_Employee SET Tabname = 'Info_client,Info_linkman' WHERE Wsdn_StarCRM_Name = 'a';
INSERT INTO StarCRM_limit (Tname, Tc, employee) VALUES ('Info_linkman', 'c3', 'a');

-- The report tree (left frame): a folder, and reports whose rows (url empty) open ../Infopath/InfopathSQL.aspx?id=<id>.
INSERT INTO StarCRM_TreeItemSQL (name, fid, odr) VALUES ('统计报表', 0, 1);
INSERT INTO StarCRM_TreeItemSQL (name, fid, odr, info, orderCol)
SELECT '客户列表', id, 1, 'select c1 as 客户名称, c2 as 联系人, c3 as 地区, c5 as 金额 from Info_client where 1=1', '自动编号 desc'
FROM StarCRM_TreeItemSQL WHERE name = '统计报表' AND fid = 0;
INSERT INTO StarCRM_TreeItemSQL (name, fid, odr, info, havingCol, orderCol, serachLabel)
SELECT '地区客户汇总', id, 2, 'select c3 as 地区, count(*) as 客户数, sum(c5) as 金额 from Info_client group by c3', 'c3', '金额 desc', '地区'
FROM StarCRM_TreeItemSQL WHERE name = '统计报表' AND fid = 0;
INSERT INTO StarCRM_TreeItemSQL (name, fid, odr, info, serachCol, orderCol, serachLabel)
SELECT '员工列表', id, 3, 'select Wsdn_StarCRM_Name as 姓名, Wsdn_StarCRM_Department as 部门 from Wsdn_StarCRM_Employee where DeleteFlag=''N''', 'Wsdn_StarCRM_Department', 'Wsdn_StarCRM_Name', '部门'
FROM StarCRM_TreeItemSQL WHERE name = '统计报表' AND fid = 0;
