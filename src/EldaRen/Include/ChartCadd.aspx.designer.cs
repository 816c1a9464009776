namespace EldaRen.Include {
    
    
    /// <summary>
    /// ChartCADD 类。
    /// </summary>
    /// <remarks>
    /// 自动生成的类。
    /// </remarks>
    public partial class ChartCADD {
        
        /// <summary>
        /// Msg 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Msg;
        
        /// <summary>
        /// HyperLink1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        
        /// <summary>
        /// DGValidate 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.DataGrid DGValidate;
        
        /// <summary>
        /// name 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox name;
        
        /// <summary>
        /// Label1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label Label1;
        
        /// <summary>
        /// odr 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox odr;
        
        /// <summary>
        /// RequiredFieldValidator1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        
        /// <summary>
        /// RequiredFieldValidator2 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        
        /// <summary>
        /// RangeValidator1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;
        
        /// <summary>
        /// DropDownList1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        
        /// <summary>
        /// CheckBox1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.CheckBox CheckBox1;
        
        /// <summary>
        /// fvalue 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox fvalue;
        
        /// <summary>
        /// tname 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox tname;
        
        /// <summary>
        /// flabel 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox flabel;
        
        /// <summary>
        /// ula 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ula;
        
        /// <summary>
        /// Button1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button1;
        
        /// <summary>
        /// Button2 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
