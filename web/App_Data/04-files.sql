-- Documents, pictures and attachments (issue 4).
-- fileup.aspx stores the attachment's Status (相关文件, 公文) that its callers hand over.
ALTER TABLE Wsdn_StarCRM_Url ADD COLUMN Wsdn_StarCRM_Status text COLLATE NOCASE DEFAULT '';

-- The document categories that FileUpload, Pic, Files and PicUpload list.
INSERT INTO Wsdn_StarCRM_ConfigType (Wsdn_StarCRM_Ctype) VALUES ('文档分类');
INSERT INTO Wsdn_StarCRM_Config (Wsdn_StarCRM_Name, Wsdn_StarCRM_Ctype)
SELECT n.name, t.Wsdn_StarCRM_Id FROM Wsdn_StarCRM_ConfigType t,
	(SELECT '合同' AS name UNION ALL SELECT '报价' UNION ALL SELECT '技术资料' UNION ALL SELECT '产品图片' UNION ALL SELECT '其他') n
WHERE t.Wsdn_StarCRM_Ctype = '文档分类';
