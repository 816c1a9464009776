using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;

namespace WebHelp
{
	/// <summary>
	/// 数据库访问：连接串取自 web.config 的 appSetting "ConnectionString"。
	/// </summary>
	public class ADOHelper
	{
		private OleDbConnection conn;

		public ADOHelper()
		{
			conn = new OleDbConnection(ConfigurationManager.AppSettings["ConnectionString"]);
		}

		public OleDbDataReader ExecuteRead(string sql)
		{
			return new OleDbCommand(sql, conn).ExecuteReader();
		}

		public DataSet ExecuteGet(string sql)
		{
			DataSet ds = new DataSet();
			new OleDbDataAdapter(sql, conn).Fill(ds);
			return ds;
		}

		public int ExecuteUpdate(string sql)
		{
			return new OleDbCommand(sql, conn).ExecuteNonQuery();
		}

		public void DisposeD()
		{
			conn.Close();
			conn.Dispose();
		}
	}
}
