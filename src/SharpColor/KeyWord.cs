namespace SharpColor
{
	/// <summary>
	/// KeyWord 的摘要说明。
	/// </summary>
	public struct KeyWord
	{
		/// <summary>
		/// 关键字
		/// </summary>
		public string word;
		/// <summary>
		/// 颜色
		/// </summary>
		public string color;
	}
}
