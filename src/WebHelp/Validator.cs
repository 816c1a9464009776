using System;
using System.Collections;
using System.Data;

namespace WebHelp
{
	/// <summary>
	/// 输入检查的种类。
	/// </summary>
	public enum CheckType { NonNullString, notnull, NULLChk, Required, Money, Int, IntegerType, MaxLength }

	/// <summary>
	/// 一项输入检查：字段名、输入值、检查种类。
	/// </summary>
	public class ValidateInfo
	{
		public string Label;
		public string Value;
		public CheckType Check;

		public ValidateInfo(string label, string value, CheckType check)
		{
			Label = label;
			Value = value;
			Check = check;
		}
	}

	/// <summary>
	/// 逐项检查输入，返回未通过的项（字段、错误），供页面的 DGValidate 显示。
	/// </summary>
	public class Validator
	{
		public const int MaxLength = 4;

		public static DataTable ValidateList(ArrayList list)
		{
			DataTable dt = new DataTable("Validate");
			dt.Columns.Add("字段");
			dt.Columns.Add("错误");
			foreach (ValidateInfo info in list)
			{
				string error = Check(info.Value == null ? "" : info.Value.Trim(), info.Check);
				if (error != null) dt.Rows.Add(new object[] { info.Label, error });
			}
			return dt;
		}

		private static string Check(string value, CheckType check)
		{
			decimal money;
			int number;
			switch (check)
			{
				case CheckType.Money:	// an empty value passes (the option editors save it as 0)
					return value.Length == 0 || decimal.TryParse(value, out money) ? null : "必须是数字";
				case CheckType.Int:		// an empty value passes (EmpEdit saves an empty salary as 0)
					return value.Length == 0 || int.TryParse(value, out number) ? null : "必须是整数";
				case CheckType.IntegerType:
					return int.TryParse(value, out number) ? null : "必须是整数";
				case CheckType.MaxLength:
					return value.Length <= MaxLength ? null : "长度不能超过" + MaxLength + "个字符";
				default:
					return value.Length > 0 ? null : "不能为空";
			}
		}
	}

	public class Stringhelp
	{
		/// <summary>
		/// value 是否在以逗号分隔的 list 中。
		/// </summary>
		public static bool IsIn(string value, string list)
		{
			return Array.IndexOf(list.Split(','), value.Trim()) >= 0;
		}
	}
}
