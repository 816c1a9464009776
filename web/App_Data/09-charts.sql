-- Charts: the chart tree's rows, drawing from the InfoPath sample table Info_client (08-infopath.sql).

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
