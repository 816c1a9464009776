/*
 * Holds a logged-in employee's profile, plus static helpers that read single columns from the
 * Wsdn_StarCRM_Employee row with a given numeric id. Login fills the public fields from the row
 * whose name and PBKDF2 password match. The password-change methods check the old password with
 * CheckPassword against the stored value and then write a fresh HashPassword result. HashPassword
 * and CheckPassword must agree on iteration count (10000) and derived length (20 bytes), or stored
 * hashes stop verifying. Each query opens its own ADOHelper and calls DisposeD afterwards.
 */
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
using System.Data;
using System.Security.Cryptography;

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

		/// <summary>
		/// Returns -1 when either input contains a quote or '=', and 0 when no row matched so
		/// right1 stays null or empty. Otherwise it returns the matched employee id parsed as int,
		/// which throws if that id is not numeric text.
		/// </summary>
		public int Login(string strUserName,string strPassWord)
		{
			//条件判断，防止用户名，密码字段中出现SQL注入漏洞
			if (strUserName.IndexOf("'") >= 0 | strPassWord.IndexOf("'") >= 0|strUserName.IndexOf("=")>=0|strPassWord.IndexOf("=")>=0)
			{
				return -1;
			}
			else
			{
				this.Sql="SELECT * FROM Wsdn_StarCRM_Employee WHERE DeleteFlag='N' AND Wsdn_StarCRM_Name='" + strUserName + "'";
				ADOHelper ad=new ADOHelper();
				OleDbDataReader dr=ad.ExecuteRead(Sql);
				// Every row with this name is tried, and rows whose password fails are skipped. If
				// several rows pass, the values of the last one are kept.
				while(dr.Read())
				{
					if(!CheckPassword(strPassWord,dr["PassWord"].ToString())) continue;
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

		/// <summary>
		/// Reads column str from the employee row with this id and converts it to int. Any failure,
		/// such as no row or an unknown column, is rethrown as an Exception with message "错误" that
		/// wraps the cause.
		/// </summary>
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
				if(tmp.IndexOf(role)<0)
					return 0;
				// Reads the single character one place past the end of role, skipping one
				// separator. For example, tmp "ab,x:3" with role "x" gives IndexOf 3, then 3+1+1 =
				// 5, so the character is "3" and the result is 3. Any character other than 1 to 5
				// yields 0, and a role too near the end makes Substring throw, which is wrapped
				// below.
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
				// Uses the same lookup as getinclude but takes the character two places past role.
				// It returns 0 only when that character is "0", otherwise -1.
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
			if(!CheckPassword(strOldPassWord,getstring("PassWord",Convert.ToInt32(strEmployeeCode))))
			{
				return "原密码错误，密码没有更改！";
			}
			// Each HashPassword call draws a new random salt, so the same new password is stored
			// as a different string every time.
			strSql = "UPDATE Wsdn_StarCRM_Employee SET Password='" + HashPassword(strNewPassWord) + "' WHERE Wsdn_StarCRM_Id='" + (strEmployeeCode+"").Replace("'","''") + "'";
			ADOHelper ad=new ADOHelper();
			ad.ExecuteUpdate(strSql);
			ad.DisposeD();
			return "您已成功更改了信息！";
		}

		//登陆判断
		public bool CanLogin(string right1)
		{
			// int.Parse throws on null or non-numeric text instead of returning false.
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
			if(!CheckPassword(OldPassword,getstring("PassWord",Convert.ToInt32(EmployeeCode))))
			{
				return "原密码错误，密码没有更改！";
			}
			strSql="UPDATE Wsdn_StarCRM_Employee SET Password='" + HashPassword(Newpassword) + "' WHERE Wsdn_StarCRM_Id='" + (EmployeeCode+"").Replace("'","''") + "'";
			ADOHelper ad=new ADOHelper();
			ad.ExecuteUpdate(strSql);
			ad.DisposeD();
			// Unlike EmployeePassWordChange, the success result here is the SQL text that was
			// executed, not a message.
			return strSql;
		}

		//密码加盐散列(PBKDF2)后保存，格式为 base64(盐):base64(散列值)
		public static string HashPassword(string password)
		{
			// Passing 16 makes the class generate a random 16-byte salt, and 10000 iterations with
			// 20 output bytes must match CheckPassword. Encoded, the salt is 24 Base64 characters
			// and the hash 28. Because ':' is not a Base64 character, the split in CheckPassword
			// yields exactly two parts.
			Rfc2898DeriveBytes kdf=new Rfc2898DeriveBytes(password+"",16,10000);
			return Convert.ToBase64String(kdf.Salt)+":"+Convert.ToBase64String(kdf.GetBytes(20));
		}

		//核对密码与保存的散列值是否相符
		public static bool CheckPassword(string password,string stored)
		{
			string[] parts=(stored+"").Split(':');
			// A stored value without exactly one ':' (empty, null or any other format) simply
			// fails to verify. Malformed Base64 in either part makes FromBase64String throw
			// instead.
			if(parts.Length!=2)
				return false;
			byte[] hash=Convert.FromBase64String(parts[1]);
			byte[] test=new Rfc2898DeriveBytes(password+"",Convert.FromBase64String(parts[0]),10000).GetBytes(20);
			// diff starts non-zero if the lengths differ, then every byte difference is ORed in
			// without stopping early. Any mismatch therefore leaves diff non-zero.
			int diff=hash.Length^test.Length;
			for(int i=0;i<hash.Length && i<test.Length;i++)
				diff|=hash[i]^test[i];
			return diff==0;
		}
	}
}
