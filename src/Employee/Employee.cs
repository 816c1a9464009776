using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using WebHelp;
using System.Data.OleDb;
using System.Data.OleDb;
using System.Data;

namespace Employee
{
	public class Employee
	{
		public string EmployeeCode;//Employeeid
		public string Name;//用户名
		public string right1;//员工权限
		public string Department;//部门
		public string Css;//界面样式
		public int PageSizeB;//显示数据条数
		public int PageSizeS;
		string Sql ;

		public string GetEmployeeCode()
		{
			return this.EmployeeCode;
		}//取得Employeeid
		
		public string GetEmployeeCss()
		{
			return this.Css;
		}//取Css

		public int  GetEmployeePageSizeB()
		{
			return this.PageSizeB;
		}//取得显示一般数据列表的条数

		public int GetEmployeePageSizeS()
		{
			return this.PageSizeS;
		}//取得显示小数据列表条数
		public Employee()
		{}
		//带参数
		public Employee(string EmployeeCode)
		{
			this.EmployeeCode=EmployeeCode;
		}

		public int Login(string strUserName,string strPassWord)
		{
			//条件判断，防止用户名，密码字段中出现SQL注入漏洞
			if (strUserName.IndexOf("'") >= 0 | strPassWord.IndexOf("'") >= 0|strUserName.IndexOf("=")>=0|strPassWord.IndexOf("=")>=0)
			{
				return -1;
			}
			else
			{
				this.Sql="SELECT * FROM Wsdn_StarCRM_Employee WHERE DeleteFlag='N' AND Wsdn_StarCRM_Name='" + strUserName + "' AND PassWord='" + strPassWord + "'";
				ADOHelper ad=new ADOHelper();
				OleDbDataReader dr=ad.ExecuteRead(Sql);
				while(dr.Read())
				{
					EmployeeCode=dr["Wsdn_StarCRM_Id"].ToString();
					Name=dr["Wsdn_StarCRM_Name"].ToString();
					Department=dr["Wsdn_StarCRM_Department"].ToString();
					Css=dr["Css"].ToString();
					PageSizeB=Convert.ToInt32(dr["PageSizeB"].ToString());
					PageSizeS=Convert.ToInt32(dr["PageSizeS"].ToString());
					right1=dr["right1"].ToString();
				}
				dr.Close();
				ad.DisposeD();
				if(right1==""|right1==null)
				{
					return 0;
				}
				else
				{
					return int.Parse(EmployeeCode);
				}
			}
		}

		public static int getint(string str,int id)
		{
			string strsql="SELECT * FROM Wsdn_StarCRM_Employee WHERE Wsdn_StarCRM_id="+id+"";
			try {
				DataSet ds2=new DataSet();
				ADOHelper adohelper= new ADOHelper();
				ds2=adohelper.ExecuteGet(strsql);
				adohelper.DisposeD();
				return Convert.ToInt32(ds2.Tables[0].Rows[0][str]);
			}
			catch (Exception  ex) {
				throw new Exception("错误",ex); 
			}
		}

		public static int getinclude(string str,string role,int id)
		{
			string strsql="SELECT * FROM Wsdn_StarCRM_Employee WHERE Wsdn_StarCRM_id="+id+"";
			try {
				DataSet ds2=new DataSet();
				ADOHelper adohelper= new ADOHelper();
				ds2=adohelper.ExecuteGet(strsql);
				adohelper.DisposeD();
				string tmp=Convert.ToString(ds2.Tables[0].Rows[0][str]);
				string str2=tmp.Substring((tmp.IndexOf(role)+role.Length+1),1);
				if(str2=="1" || str2=="2" || str2=="3" || str2=="4" || str2=="5")
				return Convert.ToSByte(str2);
				else 
					return 0;
			}
			catch (Exception  ex) {
				throw new Exception("错误",ex); 
			}
		}
		public static int getincludeEX(string str,string role,int id)
		{
			string strsql="SELECT * FROM Wsdn_StarCRM_Employee WHERE Wsdn_StarCRM_id="+id+"";
			try {
				DataSet ds2=new DataSet();
				ADOHelper adohelper= new ADOHelper();
				ds2=adohelper.ExecuteGet(strsql);
				adohelper.DisposeD();
				string tmp=Convert.ToString(ds2.Tables[0].Rows[0][str]);
				string str2=tmp.Substring((tmp.IndexOf(role)+role.Length+2),1);
				if(str2=="0")
                    return 0;
                else
                    return -1;
			}
			catch (Exception  ex) {
				throw new Exception("错误",ex); 
			}
		}

		public static string getstring(string str,int id)
		{
			string strsql="SELECT * FROM Wsdn_StarCRM_Employee WHERE Wsdn_StarCRM_id="+id+"";
			try {
				DataSet ds2=new DataSet();
				ADOHelper adohelper= new ADOHelper();
				ds2=adohelper.ExecuteGet(strsql);
				adohelper.DisposeD();
				return ds2.Tables[0].Rows[0][str].ToString();
			}
			catch (Exception  ex) {
				throw new Exception("错误",ex); 
			}
		}

		//更改员工信息
		public string EmployeePassWordChange(string strEmployeeCode, string strOldPassWord,string strNewPassWord)
		{
			string strSql;
			//修改其他
			strSql = "UPDATE Wsdn_StarCRM_Employee SET Password='" + (strNewPassWord+"").Replace("'","''") + "' WHERE Wsdn_StarCRM_Id='" + (strEmployeeCode+"").Replace("'","''") + "' AND Password='" + (strOldPassWord+"").Replace("'","''") + "'";
			ADOHelper ad=new ADOHelper();
			ad.ExecuteUpdate(strSql);
			return "您已成功更改了信息！";
		}

		//登陆判断
		public bool CanLogin(string right1)
		{
			if(int.Parse(right1)>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		//修改密码
		public string ChangePassword(string EmployeeCode,string OldPassword,string Newpassword)
		{
			string strSql;
			strSql="UPDATE Wsdn_StarCRM_Employee SET Password='" + (Newpassword+"").Replace("'","''") + "' WHERE Password='" + (OldPassword+"").Replace("'","''") + "' and Wsdn_StarCRM_Id='" + (EmployeeCode+"").Replace("'","''") + "'";
			ADOHelper ad=new ADOHelper();
			ad.ExecuteUpdate(strSql);
			return strSql;
		}
	}
}
