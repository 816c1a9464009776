namespace EldaRen.infopath
{
    using System;
    using WebHelp;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using ChartDirector;
	
    public class InfopathChart : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.DropDownList DropDownList1;
        protected System.Web.UI.WebControls.Label Label2;
        protected ChartDirector.WebChartViewer chartImg; 

        /// <summary>
        /// A name is either "*" or dot-joined parts, and each part is word characters or a
        /// bracketed name with no inner brackets. For example "dbo.[Order Date]" matches, but "a
        /// b", "x;y" and "f(x)" do not.
        /// </summary>
        private static readonly Regex NamePattern = new Regex(@"^(\*|(\[[^\[\]]+\]|\w+)(\.(\[[^\[\]]+\]|\w+))*)$");
        
		private void Page_Load(object sender, System.EventArgs e)
        {
            // The chart is drawn on the first request only. Postbacks redraw it only through the
            // drop-down handler.
            if (!Page.IsPostBack)
            {
                // The title is kept HTML-encoded in the label. The "dsc" parameter must be
                // present, because Trim is called on it directly.
                Label1.Text = Server.HtmlEncode(Request.QueryString["dsc"].Trim());
                /////////////////////	
                drawimg(); 
                /////////////////////

            }
        }

		// Only plain table and column names may be placed into the query text.
		private bool QueryNamesValid()
		{
			string[] keys = { "fvalue", "flabel", "id" };
			foreach (string key in keys)
			{
				// A missing or empty value passes this check. Only values that are present are
				// tested against NamePattern.
				string value = Request.QueryString[key];
				if (!string.IsNullOrEmpty(value) && !NamePattern.IsMatch(value))
					return false;
			}
			// Only a chart that the chart tree offers (a StarCRM_TreeItemChart row with this table,
			// label and value) is drawn, and only for an employee whose chart setting is on, as the
			// left frame requires before it shows that tree.
			if (Employee.Employee.getstring("chart", Convert.ToInt32(Session["EmployeeCode"])) != "True")
				return false;
			OleDbConnection conn = new OleDbConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
			OleDbCommand cmd = new OleDbCommand("select id from StarCRM_TreeItemChart where tname=? and flabel=? and fvalue=?", conn);
			cmd.Parameters.Add("@tname", OleDbType.VarChar, 50).Value = Request.QueryString["id"];
			cmd.Parameters.Add("@flabel", OleDbType.VarChar, 50).Value = Request.QueryString["flabel"];
			cmd.Parameters.Add("@fvalue", OleDbType.VarChar, 50).Value = Request.QueryString["fvalue"];
			conn.Open();
			OleDbDataReader found = cmd.ExecuteReader();
			bool offered = found.Read();
			found.Close();
			conn.Close();
			return offered;
		}


        private void drawimg() 
		{   
			if (!QueryNamesValid())
				return;
						
			string strsql = "";
			
			// The literal "合计" in "ula" selects SUM of fvalue. Any other value, or a missing one,
			// selects COUNT.
			if (Request.QueryString["ula"]=="合计") 
			{
				// Column order matters: column 0 is the aggregate and column 1 is the label. The
				// table.getCol(0) and getColAsString(1) calls below depend on that order.
				strsql =  "SELECT sum(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ;
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				// Grouping on flabel gives one row, and so one bar, slice or point, per distinct
				// label value.
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;		
			}		
			else 
			{
				strsql =  "SELECT COUNT(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ; 
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;					
			}  	
			// The query text goes to the page trace only, so it is visible only when tracing is
			// on.
			Trace.Write(strsql);
			 
			ADOHelper DBHELPER  = new ADOHelper();
			OleDbDataReader dr = DBHELPER.ExecuteRead(strsql); 
			DBTable table = new DBTable(dr); 
			// Create a XYChart object with a silver background, and a 2 pixel 3D border.		
			XYChart c = new XYChart(820, 580); 
			// Font slot 0 is the default font. Replacing it with SIMHEI lets Chinese labels render
			// in every text element that does not name its own font.
			c.setFontTable(0, "SIMHEI.ttf");
			c.setBackground(c.gradientColor(Chart.silverGradient), -1, 2); 

			// Set the plotarea at (70, 50) and of size 720 x 480 pixels. Use white background.
			// Turn on both horizontal and vertical grid lines with light grey color    (0xc0c0c0)
			c.setPlotArea(70, 50, 720, 480, 0xffffff, 0xffffff, 0xc0c0c0, 0xc0c0c0);
						
			
			// Add a title to the chart using the SIMHEI font. Add a
			// 1 pixel 3D border to the title.		
			c.addTitle("图表 "+Server.HtmlDecode(Label1.Text), "SIMHEI.TTF").setBackground(c.gradientColor(
				Chart.blueMetalGradient), -1, 1);		
			
			/////////////////////////////////
			c.setSearchPath(Server.MapPath(".")); 
			/////////////////////////////////			
									
			c.addTitle2(Chart.BottomRight, "示例软件图表分析", "SIMHEI.TTF", 10).setBackground(c.gradientColor(
				Chart.silverGradient), -1, 1);
			
			// Add a bar chart layer using the given data
			BarLayer layer = c.addBarLayer3(table.getCol(0)); 		
			// Set bar border to transparent.
			layer.setBorderColor(Chart.Transparent, 1);
			BarLayer b = c.addBarLayer2(Chart.Side, 8); 
			// Use the specified string list as the labels for the x axis
			c.xAxis().setLabels(table.getColAsString(1)).setFontStyle("SIMHEI.TTF");
			
			// The axis widths are in pixels.
			c.xAxis().setWidth(2); 
			c.yAxis().setWidth(2);			
						
			// Set the chart image to the WebChartViewer		
			chartImg.Image = c.makeWebImage(Chart.PNG); 
			
			// Include tool tip for the chart
			chartImg.ImageMap = c.getHTMLImageMap("#", "",
				"title='{xLabel}:  {value|0}'");
			DBHELPER.DisposeD(); 
			dr.Close();
			 
		}


		#region Web 窗体设计器生成的代码
		override protected void OnInit(System.EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so the Load and SelectedIndexChanged
			// handlers are attached before those events are raised.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.DropDownList1.SelectedIndexChanged += new System.EventHandler(this.DropDownList1_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// The index order must match the drop-down items: 0 bar, 1 pie, 2 line, 3 area, 4 radar.
		/// Any other index leaves the image as it was.
		/// </summary>
		private void DropDownList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{  
			if (DropDownList1.SelectedIndex==0)
			   drawimg(); //柱状图			 
			if (DropDownList1.SelectedIndex==1)
				drawpie();//饼状图
			if (DropDownList1.SelectedIndex==2)
				drawline();//折线图
			if (DropDownList1.SelectedIndex==3)
				drawarea();//面积图 
			if (DropDownList1.SelectedIndex==4)
				drawradar();//雷达图
			
		}

		/// <summary>
		/// Draws the same grouped query as a 3D pie with a legend and a percentage for each slice.
		/// </summary>
		private void drawpie()
		{
			if (!QueryNamesValid())
				return;

			string strsql = "";
			
			if (Request.QueryString["ula"]=="合计") 
			{
				strsql =  "SELECT sum(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ;
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;		
			}		
			else 
			{
				strsql =  "SELECT COUNT(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ; 
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;					
			}  	
			Trace.Write(strsql);  
			
			ADOHelper DBHELPER  = new ADOHelper();
			OleDbDataReader dr = DBHELPER.ExecuteRead(strsql); 
			DBTable table = new DBTable(dr);
			// The values 
			double[] data0 = table.getCol(0);
			// The labels
			string[] data1 = table.getColAsString(1);
			
			
			// In this example, we represent the data using a 3D pie charts. 	
			// Create a PieChart object of size 800 x 800 pixels 
			PieChart c = new PieChart(800, 800);
			
			c.setFontTable(0, "SIMHEI.ttf");

			// Set the center of the pie at (400, 400) and the radius to 330 pixels
			c.setPieSize(400, 400, 330);

			// Add a title to the pie chart
			c.addTitle(Server.HtmlDecode(Label1.Text), "SIMHEI.ttf", 14); 
			c.addTitle2(Chart.BottomRight , "示例软件图表分析", "SIMHEI.TTF", 10).setBackground(c.gradientColor(
				Chart.silverGradient), -1, 1);
			 
			// Set the pie data and the pie labels
			c.set3D();
			// The legend sits at x=660, to the right of the pie. The pie spans x 70 to 730, so the
			// two can overlap.
			c.addLegend(660, 40,true,"SIMHEI.TTF");
			// With a total of 200, a value of 50 is labelled "label 50" with "(25%)" on the next
			// line.
			c.setLabelFormat("{label} {value}\n({percent}%)");
			// The values and labels are paired by row index, so both arrays come from the same
			// reader rows.
			c.setData(data0, data1);

			// Output the chart
			chartImg.Image = c.makeWebImage(Chart.PNG);
			chartImg.ImageMap = c.getHTMLImageMap("", "", "title='{label}: {value}'"); 
			DBHELPER.DisposeD(); 
			dr.Close();

		}

		/// <summary>
		/// Draws the grouped query as a 3D line, with one x position per label.
		/// </summary>
		private void drawline()		{
									
			if (!QueryNamesValid())
				return;

			string strsql = "";
			
			if (Request.QueryString["ula"]=="合计") 
			{
				strsql =  "SELECT sum(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ;
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;		
			}		
			else 
			{
				strsql =  "SELECT COUNT(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ; 
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;					
			}  	
			Trace.Write(strsql);  
			
			ADOHelper DBHELPER  = new ADOHelper();
			OleDbDataReader dr = DBHELPER.ExecuteRead(strsql); 
			DBTable table = new DBTable(dr);
			// The values 
			double[] data0 = table.getCol(0);
			// The labels for the x axis
			string[] data1 = table.getColAsString(1);
			// Create a XYChart object of size 700 x 680 pixels 
			XYChart c = new XYChart(700, 680);   
			c.setFontTable(0, "SIMHEI.ttf");

			// Set the plotarea at (45, 30) and of size 500 x 500 pixels.
			c.setPlotArea(45, 30, 500, 500);
																
			// Add a title to the chart using 14pt SIMHEI font 
			c.addTitle(Server.HtmlDecode(Label1.Text), "SIMHEI.ttf",14);  
			c.addTitle2(Chart.BottomRight , "示例软件图表分析", "SIMHEI.TTF", 10).setBackground(c.gradientColor(
				Chart.silverGradient), -1, 1);
				

			// Add a 3D line chart layer using the given data.
			c.addLineLayer(data0, 0x6666ff).set3D();

			// Output the chart
			c.xAxis().setLabels(data1); 
			chartImg.Image = c.makeWebImage(Chart.PNG); 

			// include tool tip for the chart
			chartImg.ImageMap = c.getHTMLImageMap("", "", "title=' {x}: {value} '");  
			DBHELPER.DisposeD(); 
			dr.Close();
		     
		}

		/// <summary>
		/// Draws the grouped query as a 3D area, with one x position per label.
		/// </summary>
		private void drawarea()
		{  
			if (!QueryNamesValid())
				return;

			string strsql = "";
			
			if (Request.QueryString["ula"]=="合计") 
			{
				strsql =  "SELECT sum(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ;
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;		
			}		
			else 
			{
				strsql =  "SELECT COUNT(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ; 
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;					
			}  	
			Trace.Write(strsql);  
			
			ADOHelper DBHELPER  = new ADOHelper();
			OleDbDataReader dr = DBHELPER.ExecuteRead(strsql); 
			DBTable table = new DBTable(dr);
			// The values 
			double[] data0 = table.getCol(0);
			// The labels for the x axis
			string[] data1 = table.getColAsString(1);
			// Create a XYChart object of size 700 x 680 pixels 
			XYChart c = new XYChart(700, 680);   
			c.setFontTable(0, "SIMHEI.ttf");

			// Set the plotarea at (45, 30) and of size 500 x 500 pixels.
			c.setPlotArea(45, 30, 500, 500);
																
			// Add a title to the chart using 14pt SIMHEI font 
			c.addTitle(Server.HtmlDecode(Label1.Text), "SIMHEI.ttf",14);  
			c.addTitle2(Chart.BottomRight , "示例软件图表分析", "SIMHEI.TTF", 10).setBackground(c.gradientColor(
				Chart.silverGradient), -1, 1);

			// Add a 3D area chart layer using the given data. 	
			
			c.addAreaLayer(data0, 0x6666ff ).set3D();

			// Output the chart
			c.xAxis().setLabels(data1); 
			chartImg.Image = c.makeWebImage(Chart.PNG);

			// include tool tip for the chart
			chartImg.ImageMap = c.getHTMLImageMap("", "", "title=' {x}: {value} '");   	
			DBHELPER.DisposeD(); 
			dr.Close();

		}

		/// <summary>
		/// Draws the grouped query as a radar area. Each label becomes one spoke, in query row
		/// order.
		/// </summary>
		private void drawradar()
		{    		
			if (!QueryNamesValid())
				return;

			string strsql = "";
			
			if (Request.QueryString["ula"]=="合计") 
			{
				strsql =  "SELECT sum(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ;
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;		
			}		
			else 
			{
				strsql =  "SELECT COUNT(" +Request.QueryString["fvalue"]+ ") AS sumtype, "
					+Request.QueryString["flabel"]+ " "
					+"AS name" ; 
				
				strsql += "\t\tFROM "+ Request.QueryString["id"] +"" ;
				strsql += "\t\tGROUP BY "+Request.QueryString["flabel"]+"" ;					
			}  	
			Trace.Write(strsql);  
			
			ADOHelper DBHELPER  = new ADOHelper();
			OleDbDataReader dr = DBHELPER.ExecuteRead(strsql); 
			DBTable table = new DBTable(dr);
			// The values 
			double[] data0 = table.getCol(0);

			// The labels for the angular axis
			string[] data1 = table.getColAsString(1);

			// The center (325, 285) and radius 200 keep the plot inside the 650 x 550 image, with
			// room for the titles and the spoke labels.
			PolarChart c = new PolarChart(650, 550);

			// Set center of the plot area at (325, 285) with radius 200 pixels
			c.setPlotArea(325, 285, 200);
			c.setFontTable(0, "SIMHEI.ttf");

			c.addTitle(Server.HtmlDecode(Label1.Text), "SIMHEI.ttf",14);  
			c.addTitle2(Chart.BottomRight , "示例软件图表分析", "SIMHEI.TTF", 10).setBackground(c.gradientColor(
				Chart.silverGradient), -1, 1);
			// Add the data sets as an area layer
			c.addAreaLayer(data0, 0x9999ff);

			// Set the labels on the angular axis as the sector names
			c.angularAxis().setLabels(data1).setFontStyle("SIMHEI.TTF");
			
			// Output the chart
			chartImg.Image = c.makeWebImage(Chart.PNG);
			chartImg.ImageMap = c.getHTMLImageMap("", "", "title=' {x}: {value} '");
			DBHELPER.DisposeD(); 
			dr.Close();


		}
		
		
		/// <summary>
		/// Builds a three-panel finance chart from generated random data rather than from the
		/// database.
		/// </summary>
		private void dwfin()
		{
			//number of actual data in the data set
			int noOfData = 100;

			//number of extra data points required by the moving average methods
			int leadTime = 30;
			// The generator uses seed 9, six columns and 130 rows, which is 100 shown rows plus 30
			// lead rows.
			RanTable ranTable = new RanTable(9, 6, noOfData + leadTime);
			// 86400 seconds is one day, so column 0 has one timestamp per day.
			ranTable.setDateCol(0, new System.DateTime(2005, 9, 4), 86400, true);
			// Columns 1 to 4 are high, low, open and close. They start from 1800 and change by
			// between -5 and 5 per step.
			ranTable.setHLOCCols(1, 1800, -5, 5);			
			// Column 5 is volume, in the range 50 to 250.
			ranTable.setCol(5, 50, 250);


			// Get the first column as the timeStamp column, High column, ..., Volume column.

			double[] timeStamps = ranTable.getCol(0);
			double[] highData = ranTable.getCol(1);
			double[] lowData = ranTable.getCol(2);
			double[] openData = ranTable.getCol(3);
			double[] closeData = ranTable.getCol(4);
			double[] volData = ranTable.getCol(5);

			// Trim to include actual data only 
			// we need to specify an array that contains the actual dates to be used as tick
			// labels on the axis. All other labels will be automatic generated to ensure it is
			// always at start of month.
			double[] displayedDates = new ArrayMath(timeStamps).trim(leadTime).
				selectStartOfMonth().result();

			// The volume data also needs to be trimmed.
			volData = new ArrayMath(volData).trim(leadTime).result();

			//
			// In this example, we represent the data by 3 charts: a finance chart representing 
			// the HLOC data; a volume bar chart representing the volume data; and a indicator
			// chart representing the indicators.
			//

			// Create a 600 x 210 pixel XYChart. Set its background to transparent to
			// make it easy for compositing multiple charts.
			XYChart c1 = new XYChart(600, 210, Chart.Transparent);

			// Set the plotarea at (50, 20) and of 500 x 180 pixels in size. Enable both horizontal and
			// vertical grids by setting their colors to light grey (0xc0c0c0)
			c1.setPlotArea(50, 20, 500, 180).setGridColor(0xc0c0c0, 0xc0c0c0);

			c1.addLegend(50, 15, false, "arial.ttf", 7.5).setBackground(Chart.Transparent);

			// Every series is trimmed by the same leadTime, so all panels line up on the same 100
			// dates.
			c1.addHLOCLayer(new ArrayMath(highData).trim(leadTime).result(),
				new ArrayMath(lowData).trim(leadTime).result(),
				new ArrayMath(openData).trim(leadTime).result(),
				new ArrayMath(closeData).trim(leadTime).result(), 0x80);

			// Add 5 and 20 period simple moving averages to the main chart

			c1.addLineLayer(new ArrayMath(closeData).movAvg(5).trim(leadTime).result(),
				0xff0000, "Moving Average (5 days)");
			// The 30 lead rows give the 20-period average a full window before the first shown
			// point.
			c1.addLineLayer(new ArrayMath(closeData).movAvg(20).trim(leadTime).result(),
				0xff00ff, "Moving Average (20 days)");

			// Compute 20 days Bollinger Band
			double[] stdDev = new ArrayMath(closeData).movStdDev(20).mul(2).result();
			// The band is the close plus or minus twice the 20-period standard deviation. It is
			// computed on the untrimmed data and trimmed afterwards.
			double[] upperBand = new ArrayMath(closeData).add(stdDev).trim(leadTime).result();
			double[] lowerBand = new ArrayMath(closeData).sub(stdDev).trim(leadTime).result();

			// Draw the Bollinger Band
			LineLayer layer = c1.addLineLayer(upperBand, 0x66ff66, "Bollinger Band");
			LineLayer layer2 = c1.addLineLayer(lowerBand, 0x66ff66);

			// Fill the area between the two Bollinger Band lines with semi-transparent green.
			c1.addInterLineLayer(layer.getLine(), layer2.getLine(), unchecked((int)0xc066ff66));

			// Set the x axis labels and the major tick at the first trading day of each
			// month.
			c1.xAxis().setLabels2(displayedDates, "{value|mm/yyyy}");

			// The top panel shows its x axis above the plot, because the panels below it share the
			// same dates.
			c1.setXAxisOnTop();

			//
			// In this example, we represent the data by 3 charts: a finance chart representing 
			// the HLOC data; a volume bar chart representing the volume data; and a indicator
			// chart representing the indicators.
			//

			// Create a 600 x 80 pixel XYChart. Set its background to transparent to
			// make it easy for compositing multiple charts.
			XYChart c2 = new XYChart(600, 80, Chart.Transparent);

			// Set the plotarea at (50, 10) and of 500 x 50 pixels in size. Enable both horizontal
			// and vertical grids by setting their colors to light grey (c0c0c0)
			c2.setPlotArea(50, 10, 500, 50).setGridColor(0xc0c0c0, 0xc0c0c0);

			// Add a legend box at top left (50, 5) of plot area (no border, transparent background)
			// using 7.5pt Arial font
			c2.addLegend(50, 5, false, "arial.ttf", 7.5).setBackground(Chart.Transparent);

			// Get the rising/falling/stagnant days to color the volumn bars
			double[] delta = new ArrayMath(closeData).delta().trim(leadTime).result();

			// Set the border color of the bars to transparent.
			c2.addBarLayer(new ArrayMath(volData).selectGTZ(delta).result(), 0x00ff00, 
				"Vol (Up day)").setBorderColor(Chart.Transparent);
			// Each volume bar goes to exactly one of the three layers, depending on whether the
			// close rose, fell or stayed the same.
			c2.addBarLayer(new ArrayMath(volData).selectLTZ(delta).result(), 0xff0000, 
				"Vol (Down day)").setBorderColor(Chart.Transparent);
			c2.addBarLayer(new ArrayMath(volData).selectEQZ(delta).result(), 0x808080,
				"Vol (No change)").setBorderColor(Chart.Transparent);


			c2.xAxis().setLabels2(displayedDates);
			// The axis line is drawn, but its labels are made transparent so the dates are not
			// repeated.
			c2.xAxis().setColors(Chart.LineColor, Chart.Transparent);

			
			// Create a 600 x 120 pixels chart
			XYChart c3 = new XYChart(600, 120, Chart.Transparent);

			// Set the plotarea at (50, 10) and of 500 x 50 pixels in size. Enable both horizontal
			// and vertical grids by setting their colors to light grey (c0c0c0)
			c3.setPlotArea(50, 10, 500, 50).setGridColor(0xc0c0c0, 0xc0c0c0);

			// Add a legend box at top left (50, 5) of plot area with no border and transparent
			// background. Use 7.5 pts Arial font
			c3.addLegend(50, 5, false, "arial.ttf", 7.5).setBackground(Chart.Transparent);

			// Calculate a 14 days relative strength index and draw it in purple (800080)
			// The 14 days RSI is given as the sum of up-moves over the 14 days divided by
			// the sum of absolute values of all moves over the same period.
			double[] rsi = new ArrayMath(new ArrayMath(closeData).delta().selectGTZ().movAvg(14).result()).
				div(new ArrayMath(closeData).delta().abs().movAvg(14).result()).trim(leadTime).
				mul(100).result();

			// The RSI is the average up-move divided by the average absolute move, times 100. For
			// example, 6 divided by 10 gives 60.
			LineLayer layer3 = c3.addLineLayer(rsi, 0x800080, "RSI (14 days)");

			// Add overbought/oversold region and boy/sell markers
			Mark bsMark = c3.yAxis().addMark(30, 0xff, "30");
			Mark bbMark = c3.yAxis().addMark(70, 0xff0000, "70");


			// The area above the 70 line is filled red and the area below the 30 line is filled
			// blue.
			c3.addInterLineLayer(layer3.getLine(), bbMark.getLine(), 0xff0000, Chart.Transparent);
			c3.addInterLineLayer(layer3.getLine(), bsMark.getLine(), Chart.Transparent, 0xff);

			// Set y axis to 0 - 100 scale with ticks every 50 units
			c3.yAxis().setLinearScale(0, 100, 50);


			// Set the x axis label format
			// Put a tick on the chart indent by half a bar width from the data point
			c3.xAxis().setIndent(true);
			c3.xAxis().setLabels2(displayedDates, "{value|mm/yyyy}");

			//
			// Now finally combine the three charts into a multi-chart.
			//

			// Create a 600 x 400 MultiChart
			MultiChart m = new MultiChart(600, 400);

			// Add a title to the multi-chart
			m.addTitle("Finance Chart Demonstration");

			// Place the 3 finance charts on the multi-chart at (0, 30), (0, 235) and (0, 300)
			m.addChart(0, 30, c1);
			// The panels are stacked at y = 30, 235 and 300. The first panel is 210 pixels high,
			// so it overlaps the second by 5 pixels.
			m.addChart(0, 235, c2);
			m.addChart(0, 300, c3);

			// Output the chart
			chartImg.Image = m.makeWebImage(Chart.PNG);

		}


    }
}
