/*
 * Serves a pop-up date picker whose result is handed back to the opening window's SetDate script.
 * On first load, the query string supplies the start date, the target field id, the form name and
 * a post-back flag. The calendar is set to that date, or to today if it can't be parsed, and the
 * month and year lists are filled. The OK button then gets a client script. On later postbacks,
 * clicking a day, changing a list or toggling CheckBox1 rewrites the calendar, both lists, lblDate
 * and the datechosen hidden field together, so they always show one date.
 */
namespace CydaNex.Calendar
{
	using System;
	using System.Drawing ;
	using System.ComponentModel ;
	using System.Web.UI.WebControls ;
	using System.Web.UI.HtmlControls ;
	using System.Resources;
	using System.Text;

	public class Calendar : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList MonthSelect;
		protected System.Web.UI.WebControls.DropDownList YearSelect;
		protected System.Web.UI.WebControls.Calendar Cal;
		protected System.Web.UI.WebControls.Label lblDate;
		protected System.Web.UI.WebControls.Button OKButton;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.Button Button1;
		/// <summary>
		/// Holds the exact text the OK button's script reads as document.Calendar.datechosen.value,
		/// so every selection path must refresh it along with lblDate.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlInputHidden datechosen;

		// -- Get calling form details. --
		#region Page Load
		private void Page_Load(object sender, System.EventArgs e)
		{
			if( !Page.IsPostBack ) {
				
				// Each query value is null when its key is absent, and the later code has to allow
				// for that.
				string SelectedDateTime		= Request.QueryString["selected"] ;
				string IDChosenTextBox		= Request.QueryString["id"];
				string HostPageForm			= Request.QueryString["formname"] ;
				string PostBackPageYesOrNoJSTrueFalse = Request.QueryString["postBack"];
				Cal.FirstDayOfWeek			= System.Web.UI.WebControls.FirstDayOfWeek.Monday;
				try 	{ // -- It can be this will throw an exception (date not entered yet). Default to todays date. --
					// A missing or unparsable "selected" value throws here, including the null
					// case, and the catch falls back to today. Both SelectedDate and VisibleDate
					// are set so the shown month holds the highlighted day.
					Cal.SelectedDate	= Cal.VisibleDate = DateTime.Parse(SelectedDateTime) ;
				}
				catch {
					Cal.SelectedDate	= Cal.VisibleDate = System.DateTime.Today ;
				}

				// Must come before the Select* calls, which look up list items by value; on empty
				// lists they would find nothing and clear both selections.
				FillCalendarChoices() ;

			
				if(CheckBox1.Checked) SelectCorrectLongValues() ; else SelectCorrectValues() ;

				// Only "true" in any letter case gives a true literal; a missing or other value
				// gives false. The script therefore always receives a bare boolean and never raw
				// query text.
				string PostBackLiteral = string.Equals(PostBackPageYesOrNoJSTrueFalse, "true", StringComparison.OrdinalIgnoreCase) ? "true" : "false";
				// Form name and id come from the query string and are passed through JsString
				// before being placed inside single-quoted script strings.
				OKButton.Attributes.Add("onClick" , "window.opener.SetDate('" + JsString(HostPageForm) + "','" + JsString(IDChosenTextBox) + "', document.Calendar.datechosen.value," + PostBackLiteral + ");") ;
				Button1.Attributes.Add("onClick" , "CloseWindow()") ;

				
			}// end of post back
		}//end function
		#endregion

		private static string JsString(string value) {
			if (value == null) return string.Empty;
			StringBuilder sb = new StringBuilder(value.Length);
			foreach (char c in value) {
				if (char.IsLetterOrDigit(c) || c == '_' || c == '-' || c == '.' || c == ' ') sb.Append(c);
				else sb.AppendFormat("\\u{0:x4}", (int)c);
			}
			return sb.ToString();
		}

		#region FillCalendarChoices
		private void FillCalendarChoices() {
			System.DateTime dt	= new System.DateTime(System.DateTime.Today.Year , 1,1 ) ;

			int i ;
			for(i = 0; i < 12;  ++i) {
				// Text is the month name in the current culture and the value is 1 to 12 with no
				// leading zero. This matches Month.ToString() in the Select* methods, so
				// FindByValue can locate it.
				System.Web.UI.WebControls.ListItem list1 =  new System.Web.UI.WebControls.ListItem(dt.ToString("MMMM") ,dt.Month.ToString() );
				MonthSelect.Items.Add(list1) ;
				dt			= dt.AddMonths(1);
			}//end loop
			// Years run from 1900 to twenty past the current year, which gives (current year −
			// 1900 + 21) items. A selected date outside that range finds no item, and the year
			// list's selection is cleared to -1.
			for( i = 1900; i <= System.DateTime.Today.Year + 20 ; ++i ) YearSelect.Items.Add(i.ToString()) ;
		}//end function
		#endregion
		
		#region Select Correct date Values
		private void SelectCorrectValues() {
			lblDate.Text = Cal.SelectedDate.ToShortDateString();
			datechosen.Value	= lblDate.Text ;
		
			// -- Now find the corresponding "isselected" month in the drop down list
			MonthSelect.SelectedIndex			= MonthSelect.Items.IndexOf(MonthSelect.Items.FindByValue(Cal.SelectedDate.Month.ToString())) ;
			// -- Now find the corresponding "isselected" year in the drop down list
			YearSelect.SelectedIndex			= YearSelect.Items.IndexOf(YearSelect.Items.FindByValue(Cal.SelectedDate.Year.ToString())) ;
		}//end function
		#endregion

		#region Select Correct Long Date Values
		private void SelectCorrectLongValues() {
			// The time part is the server's current time at the moment of the call, not a time the
			// user picked, and it is refreshed on every selection change.
			lblDate.Text = Cal.SelectedDate.ToShortDateString() + " " + System.DateTime.Now.ToLongTimeString() ;
			datechosen.Value	= lblDate.Text ;
		
			// -- Now find the corresponding "isselected" month in the drop down list
			MonthSelect.SelectedIndex			= MonthSelect.Items.IndexOf(MonthSelect.Items.FindByValue(Cal.SelectedDate.Month.ToString())) ;
			// -- Now find the corresponding "isselected" year in the drop down list
			YearSelect.SelectedIndex			= YearSelect.Items.IndexOf(YearSelect.Items.FindByValue(Cal.SelectedDate.Year.ToString())) ;
		}//end function
		#endregion


		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs first so that Load and the control handlers are attached
			// before the base class starts the page lifecycle.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.MonthSelect.SelectedIndexChanged += new System.EventHandler(this.MonthSelect_SelectedIndexChanged);
			this.YearSelect.SelectedIndexChanged += new System.EventHandler(this.YearSelect_SelectedIndexChanged);
			this.CheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox1_CheckedChanged);
			this.Cal.SelectionChanged += new System.EventHandler(this.Cal_SelectionChanged);
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			this.ID = "Calendar";
			this.Load += new System.EventHandler(this.Page_Load);

		}//end function
		#endregion

		// -- Re-Create Our Calender Box controls --
		#region SelectionChanged
		private void Cal_SelectionChanged(object sender, System.EventArgs e) {
			// Moves the shown month to the clicked day, for example a trailing day from the next
			// month, before the lists and label are refreshed.
			Cal.VisibleDate	= Cal.SelectedDate;
			if(CheckBox1.Checked) SelectCorrectLongValues() ;

			else SelectCorrectValues() ;
			#endregion
		}//end function

		private void MonthSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Always lands on the 1st of the chosen month, so a previously chosen day is dropped.
			// For example, 15 March switched to May gives 1 May.
			Cal.SelectedDate = Cal.VisibleDate = new System.DateTime(Convert.ToInt32(YearSelect.SelectedItem.Value) , Convert.ToInt32(MonthSelect.SelectedItem.Value) , 1 ) ;
			if(CheckBox1.Checked) SelectCorrectLongValues() ;
			else SelectCorrectValues() ;
		}

		private void YearSelect_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same rebuild as the month handler, so changing either list reads both lists and
			// yields the 1st of that month.
			Cal.SelectedDate = Cal.VisibleDate = new System.DateTime(Convert.ToInt32(YearSelect.SelectedItem.Value) , Convert.ToInt32(MonthSelect.SelectedItem.Value) , 1 ) ;
			if(CheckBox1.Checked) SelectCorrectLongValues() ;
			else SelectCorrectValues() ;
		}

		#region CheckboxChanged
		private void CheckBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Flips on each change rather than following Checked, so it stays in step only if the
			// markup's initial font and checkbox state agree.
			CheckBox1.Font.Strikeout = !CheckBox1.Font.Strikeout;
			if(CheckBox1.Checked) {
				CheckBox1.Text = "含带时间";
				SelectCorrectLongValues() ;
			} else {CheckBox1.Text = "不含带时间";
				SelectCorrectValues() ;
			}
		}
		#endregion

		private void OKButton_Click(object sender, System.EventArgs e) {
		}

		}//end class
		}//end namespace
