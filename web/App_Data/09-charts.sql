-- Charts (issue 9): the chart tree's rows, and the InfoPath sample table they draw from when it is not there yet.

-- The InfoPath sample table (its own issue creates and seeds it too): customers with region c3 and amount c5.
CREATE TABLE IF NOT EXISTS Info_client (
	"自动编号" integer PRIMARY KEY AUTOINCREMENT,
	c1 text COLLATE NOCASE,
	c2 text COLLATE NOCASE,
	c3 text COLLATE NOCASE,
	c4 text COLLATE NOCASE,
	c5 text COLLATE NOCASE
);
INSERT INTO Info_client (c1, c2, c3, c4, c5)
SELECT * FROM (VALUES
	('上海华联', '张三', '华东', '021-62345678', '300'),
	('杭州百货', '李四', '华东', '0571-8765432', '200'),
	('北京燕莎', '王五', '华北', '010-64567890', '150'),
	('天津商厦', '赵六', '华北', '022-23456789', '250'),
	('广州天河', '钱七', '华南', '020-38765432', '100'))
WHERE NOT EXISTS (SELECT 1 FROM Info_client);

-- The chart tree: a folder (left3 lists fid=0), and under it rows without url, which GetNodeInfo2 links to
-- ../Infopath/InfopathChart.aspx?id=<tname>&dsc=*<name>*&flabel=<flabel>&fvalue=<fvalue>&ula=<ula>
-- (ula 合计 sums fvalue per flabel, anything else counts). Tasks have no rows in a new database.
INSERT INTO StarCRM_TreeItemChart (name, fid, odr) VALUES ('图表分析', 0, 1);
INSERT INTO StarCRM_TreeItemChart (name, fid, odr, tname, flabel, fvalue, ula)
SELECT '客户金额（按地区）', id, 1, 'Info_client', 'c3', 'c5', '合计' FROM StarCRM_TreeItemChart WHERE name = '图表分析' AND fid = 0;
INSERT INTO StarCRM_TreeItemChart (name, fid, odr, tname, flabel, fvalue, ula)
SELECT '客户数量（按地区）', id, 2, 'Info_client', 'c3', 'c1', '计数' FROM StarCRM_TreeItemChart WHERE name = '图表分析' AND fid = 0;
INSERT INTO StarCRM_TreeItemChart (name, fid, odr, tname, flabel, fvalue, ula)
SELECT '任务统计（按接收人）', id, 3, 'Melvovex_StarCRM_Task', 'Melvovex_StarCRM_TO', 'Melvovex_StarCRM_Id', '计数' FROM StarCRM_TreeItemChart WHERE name = '图表分析' AND fid = 0;
