// Stand-in for ChartDirector for .NET (Advanced Software Engineering's chart library), which can't be had here.
// Only the members the program calls. Each chart is drawn plainly with System.Drawing (libgdiplus on Mono) from the
// data and labels handed to it; font file names are not loaded (a CJK-capable installed font is used when there is
// one). Colours are ChartDirector's 0xAARRGGBB with inverted alpha (0xff000000 is transparent). WebChartViewer
// shows the picture as an <img> with a data: URI and the chart's image map. Not drawn: inter-line fills.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;

namespace ChartDirector
{
	public static class Chart
	{
		public const int Transparent = unchecked((int)0xff000000);
		public const int LineColor = unchecked((int)0xffff0001);
		public const int PNG = 0;
		public const int BottomRight = 3;
		public const int Side = 2;
		public static readonly int[] silverGradient = { 0x00, 0xffffff, 0x80, 0xd8d8d8, 0x100, 0xffffff };
		public static readonly int[] blueMetalGradient = { 0x00, 0xdde6ff, 0x80, 0x9fb4e6, 0x100, 0xdde6ff };
		internal static readonly int[] Palette = { 0xff3333, 0x33ff33, 0x6666ff, 0xffff00, 0xff66ff, 0x99ffff, 0xffcc33, 0xcccccc, 0xcc9999, 0x339966, 0x999900, 0xcc3300 };
		internal static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

		internal static Color ToColor(int c)
		{
			if (c == LineColor) return Color.Black;
			return Color.FromArgb(255 - ((c >> 24) & 0xff), (c >> 16) & 0xff, (c >> 8) & 0xff, c & 0xff);
		}

		internal static Color Dark(Color c) { return Color.FromArgb(c.A, c.R * 2 / 3, c.G * 2 / 3, c.B * 2 / 3); }

		static string family;
		internal static Font MakeFont(float size, bool bold)
		{
			if (family == null)
			{
				string[] cjk = { "WenQuanYi Micro Hei", "WenQuanYi Zen Hei", "Noto Sans CJK SC", "AR PL UMing CN", "Droid Sans Fallback" };
				FontFamily[] have = new InstalledFontCollection().Families;
				family = cjk.FirstOrDefault(n => have.Any(f => f.Name == n)) ?? FontFamily.GenericSansSerif.Name;
			}
			return new Font(family, size, bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Point);
		}

		// Fills "{field}" / "{field|format}" from the given values: a number of decimals, or a date pattern.
		internal static string Expand(string template, IDictionary<string, object> fields)
		{
			return Regex.Replace(template ?? "", @"\{(\w+)(\|([^}]*))?\}", m =>
			{
				object v;
				if (!fields.TryGetValue(m.Groups[1].Value, out v)) return m.Value;
				if (!(v is double)) return Convert.ToString(v);
				return Number((double)v, m.Groups[3].Value);
			});
		}

		internal static string Number(double v, string format)
		{
			int decimals;
			if (string.IsNullOrEmpty(format)) return v.ToString("0.##########", Inv);
			if (int.TryParse(format, out decimals)) return v.ToString("F" + decimals, Inv);
			return new DateTime(1, 1, 1).AddSeconds(v).ToString(format.Replace("mm", "MM").Replace("nn", "mm"), Inv);
		}
	}

	public class WebImage
	{
		internal readonly byte[] Bytes;
		internal WebImage(byte[] bytes) { Bytes = bytes; }
	}

	// Shows the chart image inline, with its image map; renders nothing until Image is set.
	public class WebChartViewer : Control
	{
		public WebImage Image { get; set; }
		public string ImageMap { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			if (Image == null) return;
			string map = "map_" + ClientID;
			writer.Write("<img id=\"" + ClientID + "\" border=\"0\" src=\"data:image/png;base64," + Convert.ToBase64String(Image.Bytes) + "\"");
			if (!string.IsNullOrEmpty(ImageMap)) writer.Write(" usemap=\"#" + map + "\"");
			writer.Write(" />");
			if (!string.IsNullOrEmpty(ImageMap)) writer.Write("<map name=\"" + map + "\">" + ImageMap + "</map>");
		}
	}

	// The rows of a reader, read whole: numbers by column (NULL and non-numbers as 0), or as text (NULL as "").
	public class DBTable
	{
		readonly List<object[]> rows = new List<object[]>();

		public DBTable(IDataReader reader)
		{
			while (reader.Read())
			{
				object[] row = new object[reader.FieldCount];
				reader.GetValues(row);
				rows.Add(row);
			}
		}

		public double[] getCol(int i)
		{
			return rows.Select(r =>
			{
				double d;
				return r[i] is DBNull ? 0 : double.TryParse(Convert.ToString(r[i], Chart.Inv), NumberStyles.Float, Chart.Inv, out d) ? d : 0;
			}).ToArray();
		}

		public string[] getColAsString(int i) { return rows.Select(r => r[i] is DBNull ? "" : Convert.ToString(r[i])).ToArray(); }
	}

	public class TextBox
	{
		internal readonly BaseChart Owner;
		internal string Text;
		internal float Size;
		internal int Bg = Chart.Transparent, Edge = Chart.Transparent, Raised;
		internal TextBox(BaseChart owner, string text, float size) { Owner = owner; Text = text; Size = size; }

		public void setBackground(int color, int edgeColor, int raisedEffect) { Bg = color; Edge = edgeColor; Raised = raisedEffect; }
		public void setFontStyle(string font) { }

		// Draws the box with its text; align 0 top centre, BottomRight the lower right corner.
		internal int Draw(Graphics g, int align, int top)
		{
			using (Font f = Chart.MakeFont(Size, false))
			{
				SizeF s = g.MeasureString(Text, f);
				int w = (int)s.Width + 8, h = (int)s.Height + 4;
				Rectangle r = align == Chart.BottomRight
					? new Rectangle(Owner.Width - w - 2, Owner.Height - h - 2, w, h)
					: new Rectangle((Owner.Width - w) / 2, top, w, h);
				Owner.Fill(g, Bg, r);
				Owner.Border(g, r, Edge, Raised);
				g.DrawString(Text, f, Brushes.Black, r.X + 4, r.Y + 2);
				return h;
			}
		}
	}

	public class LegendBox
	{
		internal int X, Y, Bg = Chart.Transparent;
		internal bool Vertical;
		internal float Size;
		internal LegendBox(int x, int y, bool vertical, double size) { X = x; Y = y; Vertical = vertical; Size = (float)size; }
		public void setBackground(int color) { Bg = color; }

		internal void Draw(BaseChart owner, Graphics g, IList<KeyValuePair<string, int>> entries)
		{
			using (Font f = Chart.MakeFont(Size, false))
			{
				int x = X, y = Y, lh = (int)f.GetHeight(g) + 4;
				foreach (var e in entries)
				{
					int w = (int)g.MeasureString(e.Key, f).Width + 24;
					owner.Fill(g, e.Value, new Rectangle(x + 4, y + 3, 10, lh - 8));
					g.DrawString(e.Key, f, Brushes.Black, x + 18, y + 1);
					if (Vertical) y += lh; else x += w;
				}
			}
		}
	}

	// What all charts share: size, background, titles, gradients, the PNG and the image map.
	public abstract class BaseChart
	{
		internal readonly int Width, Height;
		internal int Bg = 0xffffff, Edge = Chart.Transparent, Raised;
		readonly List<KeyValuePair<int, TextBox>> titles = new List<KeyValuePair<int, TextBox>>();
		readonly List<int[]> gradients = new List<int[]>();
		protected readonly List<KeyValuePair<string, Dictionary<string, object>>> Areas = new List<KeyValuePair<string, Dictionary<string, object>>>();
		protected LegendBox Legend;
		Bitmap picture;
		const int GradientBase = 0x7f000000;

		protected BaseChart(int width, int height) { Width = width; Height = height; }

		public void setFontTable(int index, string font) { }
		public void setSearchPath(string path) { }
		public void setBackground(int color, int edgeColor, int raisedEffect) { Bg = color; Edge = edgeColor; Raised = raisedEffect; }
		public int gradientColor(int[] colors) { gradients.Add(colors); return GradientBase + gradients.Count - 1; }
		public TextBox addTitle(string text, string font) { return addTitle2(0, text, font, 12); }
		public TextBox addTitle(string text, string font, int size) { return addTitle2(0, text, font, size); }
		public TextBox addTitle2(int alignment, string text, string font, int size)
		{
			TextBox t = new TextBox(this, text, size);
			titles.Add(new KeyValuePair<int, TextBox>(alignment, t));
			return t;
		}
		public LegendBox addLegend(int x, int y, bool vertical, string font) { return addLegend(x, y, vertical, font, 10); }
		public LegendBox addLegend(int x, int y, bool vertical, string font, double size) { return Legend = new LegendBox(x, y, vertical, size); }

		internal void Fill(Graphics g, int color, Rectangle r)
		{
			if (r.Width <= 0 || r.Height <= 0) return;
			int i = color - GradientBase;
			if (i >= 0 && i < gradients.Count)
			{
				int[] stops = gradients[i];
				ColorBlend blend = new ColorBlend(stops.Length / 2);
				for (int k = 0; k < stops.Length / 2; k++)
				{
					blend.Positions[k] = Math.Min(1f, stops[2 * k] / 256f);
					blend.Colors[k] = Chart.ToColor(stops[2 * k + 1]);
				}
				using (LinearGradientBrush b = new LinearGradientBrush(new Rectangle(r.X, r.Y - 1, r.Width, r.Height + 2), Color.White, Color.White, 90f))
				{
					b.InterpolationColors = blend;
					g.FillRectangle(b, r);
				}
			}
			else using (SolidBrush b = new SolidBrush(Chart.ToColor(color))) g.FillRectangle(b, r);
		}

		internal void Border(Graphics g, Rectangle r, int edge, int raised)
		{
			using (Pen p = new Pen(Chart.ToColor(edge))) g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
			for (int k = 0; k < raised; k++)
			{
				g.DrawLine(Pens.White, r.X + k, r.Y + k, r.Right - 1 - k, r.Y + k);
				g.DrawLine(Pens.White, r.X + k, r.Y + k, r.X + k, r.Bottom - 1 - k);
				g.DrawLine(Pens.Gray, r.X + k, r.Bottom - 1 - k, r.Right - 1 - k, r.Bottom - 1 - k);
				g.DrawLine(Pens.Gray, r.Right - 1 - k, r.Y + k, r.Right - 1 - k, r.Bottom - 1 - k);
			}
		}

		protected abstract void DrawData(Graphics g);

		internal Bitmap Picture()
		{
			if (picture != null) return picture;
			picture = new Bitmap(Width, Height);
			using (Graphics g = Graphics.FromImage(picture))
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TextRenderingHint = TextRenderingHint.AntiAlias;
				Rectangle all = new Rectangle(0, 0, Width, Height);
				Fill(g, Bg, all);
				Border(g, all, Edge, Raised);
				DrawData(g);
				int top = 4;
				foreach (var t in titles) top += t.Value.Draw(g, t.Key, top) + 2;
			}
			return picture;
		}

		public WebImage makeWebImage(int format)
		{
			using (MemoryStream s = new MemoryStream())
			{
				Picture().Save(s, ImageFormat.Png);
				return new WebImage(s.ToArray());
			}
		}

		// One <area> per bar, point or slice: href when url is given, and extraAttr with its fields filled in.
		public string getHTMLImageMap(string url, string queryFormat, string extraAttr)
		{
			Picture();
			StringBuilder sb = new StringBuilder();
			foreach (var a in Areas)
			{
				sb.Append("<area " + a.Key);
				if (!string.IsNullOrEmpty(url))
					sb.Append(" href=\"" + HttpUtility.HtmlAttributeEncode(url + (string.IsNullOrEmpty(queryFormat) ? "" : "?" + Chart.Expand(queryFormat, a.Value))) + "\"");
				sb.Append(" " + Chart.Expand(extraAttr, a.Value.ToDictionary(f => f.Key, f => f.Value is string ? (object)HttpUtility.HtmlAttributeEncode((string)f.Value) : f.Value)) + " />");
			}
			return sb.ToString();
		}

		protected void AddArea(string shape, string coords, int x, string label, double value, string name, double percent)
		{
			Areas.Add(new KeyValuePair<string, Dictionary<string, object>>("shape=\"" + shape + "\" coords=\"" + coords + "\"",
				new Dictionary<string, object> { { "x", (double)x }, { "xLabel", label }, { "label", label }, { "value", value }, { "dataSetName", name ?? "" }, { "percent", percent } }));
		}

		protected static string Coords(IEnumerable<PointF> points) { return string.Join(",", points.Select(p => (int)p.X + "," + (int)p.Y)); }
	}

	public class Layer
	{
		internal double[] Data;
		internal int Color, Depth;
		internal string Name;
		internal Layer(double[] data, int color, string name) { Data = data ?? new double[0]; Color = color; Name = name; }
	}

	public class BarLayer : Layer
	{
		internal bool Multicolor;
		internal BarLayer(double[] data, int color, string name) : base(data, color, name) { }
		public void setBorderColor(int color) { }
		public void setBorderColor(int color, int raisedEffect) { }
	}

	public class LineObj { }

	public class LineLayer : Layer
	{
		internal LineLayer(double[] data, int color, string name) : base(data, color, name) { }
		public void set3D() { Depth = 8; }
		public LineObj getLine() { return new LineObj(); }
	}

	public class AreaLayer : Layer
	{
		internal AreaLayer(double[] data, int color) : base(data, color, null) { }
		public void set3D() { Depth = 8; }
	}

	internal class HLOCLayer : Layer
	{
		internal double[] High, Low, Open;
		internal HLOCLayer(double[] h, double[] l, double[] o, double[] c, int color) : base(c, color, null) { High = h; Low = l; Open = o; }
	}

	public class Mark
	{
		internal double Value;
		internal int Color;
		internal string Text;
		public LineObj getLine() { return new LineObj(); }
	}

	public class Axis
	{
		internal string[] Labels;
		internal int LineWidth = 1, LabelColor = 0;
		internal double? Lo, Hi, Tick;
		internal readonly List<Mark> Marks = new List<Mark>();

		public TextBox setLabels(string[] labels) { Labels = labels; return new TextBox(null, "", 8); }
		public TextBox setLabels2(double[] values) { return setLabels2(values, ""); }
		public TextBox setLabels2(double[] values, string format)
		{
			string f = Regex.Match(format ?? "", @"\|([^}]*)\}").Groups[1].Value;
			return setLabels(values.Select(v => Chart.Number(v, f)).ToArray());
		}
		public void setWidth(int width) { LineWidth = width; }
		public void setColors(int axisColor, int labelColor) { LabelColor = labelColor; }
		public Mark addMark(int value, int color, string text)
		{
			Mark m = new Mark { Value = value, Color = color, Text = text };
			Marks.Add(m);
			return m;
		}
		public void setLinearScale(int lo, int hi, int tick) { Lo = lo; Hi = hi; Tick = tick; }
		public void setIndent(bool indent) { }

		// The value range shown: a given linear scale, or 0 and the data's extremes widened to round steps.
		internal double[] Scale(IEnumerable<double> data)
		{
			if (Lo.HasValue) return new[] { Lo.Value, Hi.Value, Tick.Value };
			double lo = Math.Min(0, data.DefaultIfEmpty(0).Min()), hi = Math.Max(0, data.DefaultIfEmpty(0).Max());
			if (hi - lo <= 0) hi = lo + 10;
			double raw = (hi - lo) / 5, mag = Math.Pow(10, Math.Floor(Math.Log10(raw))), step = mag;
			foreach (double m in new[] { 1, 2, 5, 10 }) if (m * mag >= raw) { step = m * mag; break; }
			return new[] { Math.Floor(lo / step) * step, Math.Ceiling(hi / step) * step, step };
		}
	}

	public class XAxis : Axis { }
	public class YAxis : Axis { }

	public class PlotArea
	{
		internal int HGrid = 0xc0c0c0, VGrid = Chart.Transparent;
		public void setGridColor(int hGridColor, int vGridColor) { HGrid = hGridColor; VGrid = vGridColor; }
	}

	public class XYChart : BaseChart
	{
		Rectangle plot;
		int plotBg = 0xffffff, plotEdge = 0x808080;
		readonly PlotArea area = new PlotArea();
		readonly List<Layer> layers = new List<Layer>();
		readonly XAxis x = new XAxis();
		readonly YAxis y = new YAxis();
		bool xOnTop;

		public XYChart(int width, int height) : base(width, height) { plot = new Rectangle(40, 30, width - 60, height - 70); }
		public XYChart(int width, int height, int bgColor) : this(width, height) { Bg = bgColor; }

		public PlotArea setPlotArea(int x, int y, int width, int height)
		{
			plot = new Rectangle(x, y, width, height);
			return area;
		}

		public PlotArea setPlotArea(int x, int y, int width, int height, int bgColor, int altBgColor, int edgeColor, int hGridColor)
		{
			setPlotArea(x, y, width, height);
			plotBg = bgColor;
			plotEdge = edgeColor;
			area.HGrid = hGridColor;
			return area;
		}

		T Add<T>(T layer) where T : Layer { layers.Add(layer); return layer; }
		public BarLayer addBarLayer3(double[] data) { return Add(new BarLayer(data, 0, null) { Multicolor = true }); }
		public BarLayer addBarLayer2(int combineMethod, int depth) { return Add(new BarLayer(null, 0, null) { Depth = depth }); }
		public BarLayer addBarLayer(double[] data, int color, string name) { return Add(new BarLayer(data, color, name)); }
		public LineLayer addLineLayer(double[] data, int color) { return addLineLayer(data, color, null); }
		public LineLayer addLineLayer(double[] data, int color, string name) { return Add(new LineLayer(data, color, name)); }
		public AreaLayer addAreaLayer(double[] data, int color) { return Add(new AreaLayer(data, color)); }
		public void addHLOCLayer(double[] high, double[] low, double[] open, double[] close, int color) { Add(new HLOCLayer(high, low, open, close, color)); }
		public void addInterLineLayer(LineObj line1, LineObj line2, int color) { }
		public void addInterLineLayer(LineObj line1, LineObj line2, int color12, int color21) { }
		public XAxis xAxis() { return x; }
		public YAxis yAxis() { return y; }
		public void setXAxisOnTop() { xOnTop = true; }

		protected override void DrawData(Graphics g)
		{
			int n = Math.Max(x.Labels == null ? 0 : x.Labels.Length, layers.Select(l => l.Data.Length).DefaultIfEmpty(0).Max());
			double[] s = y.Scale(layers.SelectMany(l => l is HLOCLayer ? ((HLOCLayer)l).High.Concat(((HLOCLayer)l).Low) : l.Data).Concat(y.Marks.Select(m => m.Value)));
			Func<double, float> Y = v => plot.Bottom - (float)((v - s[0]) / (s[1] - s[0]) * plot.Height);
			float slot = n == 0 ? plot.Width : (float)plot.Width / n;
			Func<int, float> X = i => plot.X + slot * (i + 0.5f);
			Fill(g, plotBg, plot);
			using (Font f = Chart.MakeFont(8, false))
			using (Pen grid = new Pen(Chart.ToColor(area.HGrid)))
			using (Pen vgrid = new Pen(Chart.ToColor(area.VGrid)))
			using (SolidBrush text = new SolidBrush(Chart.ToColor(x.LabelColor)))
			{
				for (double v = s[0]; v <= s[1] + s[2] / 2; v += s[2])
				{
					g.DrawLine(grid, plot.X, Y(v), plot.Right, Y(v));
					string t = Chart.Number(v, "");
					g.DrawString(t, f, Brushes.Black, plot.X - g.MeasureString(t, f).Width - 4, Y(v) - 7);
				}
				int every = Math.Max(1, (int)Math.Ceiling(n * 40f / Math.Max(1, plot.Width)));
				for (int i = 0; x.Labels != null && i < x.Labels.Length; i++)
				{
					g.DrawLine(vgrid, X(i), plot.Y, X(i), plot.Bottom);
					if (i % every != 0) continue;
					float w = g.MeasureString(x.Labels[i], f).Width;
					g.DrawString(x.Labels[i], f, text, X(i) - w / 2, xOnTop ? plot.Y - 16 : plot.Bottom + 4);
				}
			}
			for (int li = 0; li < layers.Count; li++)
			{
				Layer l = layers[li];
				int color = l.Color;
				if (l is BarLayer)
				{
					for (int i = 0; i < l.Data.Length; i++)
					{
						int c = ((BarLayer)l).Multicolor ? Chart.Palette[i % Chart.Palette.Length] : color;
						float top = Math.Min(Y(l.Data[i]), Y(0)), h = Math.Abs(Y(l.Data[i]) - Y(0)), w = slot * 0.6f, left = X(i) - w / 2;
						Rectangle r = Rectangle.Round(new RectangleF(left, top, w, h));
						if (l.Depth > 0) using (SolidBrush b = new SolidBrush(Chart.Dark(Chart.ToColor(c))))
							g.FillPolygon(b, new[] { new PointF(left + w, top + h), new PointF(left + w, top), new PointF(left + w + l.Depth, top - l.Depth), new PointF(left + w + l.Depth, top + h - l.Depth) });
						Fill(g, c, r);
						AddArea("rect", r.Left + "," + r.Top + "," + r.Right + "," + r.Bottom, i, Label(i), l.Data[i], l.Name);
					}
				}
				else if (l is HLOCLayer)
				{
					HLOCLayer h = (HLOCLayer)l;
					using (Pen p = new Pen(Chart.ToColor(color)))
						for (int i = 0; i < h.Data.Length; i++)
						{
							g.DrawLine(p, X(i), Y(h.High[i]), X(i), Y(h.Low[i]));
							g.DrawLine(p, X(i) - 2, Y(h.Open[i]), X(i), Y(h.Open[i]));
							g.DrawLine(p, X(i), Y(h.Data[i]), X(i) + 2, Y(h.Data[i]));
						}
				}
				else
				{
					PointF[] pts = l.Data.Select((v, i) => new PointF(X(i), Y(v))).ToArray();
					if (pts.Length == 0) continue;
					PointF[] poly = pts.Concat(new[] { new PointF(pts.Last().X, Y(0)), new PointF(pts[0].X, Y(0)) }).ToArray();
					for (int d = l.Depth; d >= 0; d -= Math.Max(1, l.Depth))
					{
						Color c = d > 0 ? Chart.Dark(Chart.ToColor(color)) : Chart.ToColor(color);
						PointF[] at = (l is AreaLayer ? poly : pts).Select(p => new PointF(p.X + d, p.Y - d)).ToArray();
						if (l is AreaLayer) using (SolidBrush b = new SolidBrush(c)) g.FillPolygon(b, at);
						else if (at.Length > 1) using (Pen p = new Pen(c, 2)) g.DrawLines(p, at);
					}
					for (int i = 0; i < pts.Length; i++)
						AddArea("circle", (int)pts[i].X + "," + (int)pts[i].Y + ",5", i, Label(i), l.Data[i], l.Name);
				}
			}
			foreach (Mark m in y.Marks)
				using (Pen p = new Pen(Chart.ToColor(m.Color)))
				using (Font f = Chart.MakeFont(8, false))
				{
					g.DrawLine(p, plot.X, Y(m.Value), plot.Right, Y(m.Value));
					g.DrawString(m.Text, f, Brushes.Black, plot.Right + 2, Y(m.Value) - 7);
				}
			using (Pen axis = new Pen(Chart.ToColor(plotEdge)))
				g.DrawRectangle(axis, plot);
			using (Pen axis = new Pen(Color.Black, x.LineWidth)) g.DrawLine(axis, plot.X, Y(0), plot.Right, Y(0));
			using (Pen axis = new Pen(Color.Black, y.LineWidth)) g.DrawLine(axis, plot.X, plot.Y, plot.X, plot.Bottom);
			if (Legend != null)
				Legend.Draw(this, g, layers.Where(l => l.Name != null).Select(l => new KeyValuePair<string, int>(l.Name, l.Color)).ToList());
		}

		string Label(int i) { return x.Labels != null && i < x.Labels.Length ? x.Labels[i] : ""; }
		void AddArea(string shape, string coords, int i, string label, double value, string name) { AddArea(shape, coords, i, label, value, name, 0); }
	}

	public class PieChart : BaseChart
	{
		int cx, cy, r, depth;
		string format = "{label} ({percent}%)";
		double[] data = new double[0];
		string[] labels = new string[0];

		public PieChart(int width, int height) : base(width, height) { cx = width / 2; cy = height / 2; r = Math.Min(width, height) / 3; }
		public void setPieSize(int x, int y, int r) { cx = x; cy = y; this.r = r; }
		public void set3D() { depth = Math.Max(10, r / 10); }
		public void setLabelFormat(string format) { this.format = format; }
		public void setData(double[] data, string[] labels) { this.data = data ?? new double[0]; this.labels = labels ?? new string[0]; }

		protected override void DrawData(Graphics g)
		{
			double total = data.Sum();
			if (total <= 0) return;
			Rectangle box = new Rectangle(cx - r, cy - r, 2 * r, 2 * r);
			float[] start = new float[data.Length], sweep = new float[data.Length];
			float a = -90;
			for (int i = 0; i < data.Length; i++) { start[i] = a; sweep[i] = (float)(data[i] / total * 360); a += sweep[i]; }
			for (int d = depth; d > 0; d--)
				for (int i = 0; i < data.Length; i++)
					using (SolidBrush b = new SolidBrush(Chart.Dark(Chart.ToColor(Chart.Palette[i % Chart.Palette.Length]))))
						if (sweep[i] > 0) g.FillPie(b, new Rectangle(box.X, box.Y + d, box.Width, box.Height), start[i], sweep[i]);
			using (Font f = Chart.MakeFont(9, false))
				for (int i = 0; i < data.Length; i++)
				{
					using (SolidBrush b = new SolidBrush(Chart.ToColor(Chart.Palette[i % Chart.Palette.Length])))
						if (sweep[i] > 0) g.FillPie(b, box, start[i], sweep[i]);
					g.DrawPie(Pens.Gray, box, start[i], Math.Max(sweep[i], 0.01f));
					Dictionary<string, object> fields = new Dictionary<string, object> { { "label", labels.ElementAtOrDefault(i) ?? "" }, { "value", data[i] }, { "percent", data[i] / total * 100 } };
					string text = Chart.Expand(format, fields);
					double mid = (start[i] + sweep[i] / 2) * Math.PI / 180;
					SizeF s = g.MeasureString(text, f);
					float lx = cx + (float)Math.Cos(mid) * (r + 12), ly = cy + (float)Math.Sin(mid) * (r + 12);
					g.DrawString(text, f, Brushes.Black, Math.Cos(mid) < 0 ? lx - s.Width : lx, ly - s.Height / 2);
					List<PointF> poly = new List<PointF> { new PointF(cx, cy) };
					for (float t = start[i]; t <= start[i] + sweep[i]; t += Math.Max(1, sweep[i] / 8))
						poly.Add(new PointF(cx + (float)Math.Cos(t * Math.PI / 180) * r, cy + (float)Math.Sin(t * Math.PI / 180) * r));
					AddArea("poly", Coords(poly), i, labels.ElementAtOrDefault(i) ?? "", data[i], null, data[i] / total * 100);
				}
			if (Legend != null)
				Legend.Draw(this, g, data.Select((v, i) => new KeyValuePair<string, int>(labels.ElementAtOrDefault(i) ?? "", Chart.Palette[i % Chart.Palette.Length])).ToList());
		}
	}

	public class AngularAxis
	{
		internal string[] Labels = new string[0];
		public TextBox setLabels(string[] labels) { Labels = labels ?? new string[0]; return new TextBox(null, "", 8); }
	}

	public class PolarChart : BaseChart
	{
		int cx, cy, r;
		readonly AngularAxis angular = new AngularAxis();
		readonly List<Layer> layers = new List<Layer>();

		public PolarChart(int width, int height) : base(width, height) { cx = width / 2; cy = height / 2; r = Math.Min(width, height) / 3; }
		public void setPlotArea(int x, int y, int r) { cx = x; cy = y; this.r = r; }
		public AreaLayer addAreaLayer(double[] data, int color) { AreaLayer l = new AreaLayer(data, color); layers.Add(l); return l; }
		public AngularAxis angularAxis() { return angular; }

		protected override void DrawData(Graphics g)
		{
			int n = Math.Max(angular.Labels.Length, layers.Select(l => l.Data.Length).DefaultIfEmpty(0).Max());
			double[] s = new YAxis().Scale(layers.SelectMany(l => l.Data));
			Func<int, double, PointF> P = (i, v) =>
			{
				double a = (-90 + 360.0 * i / Math.Max(1, n)) * Math.PI / 180, d = (v - s[0]) / (s[1] - s[0]) * r;
				return new PointF(cx + (float)(Math.Cos(a) * d), cy + (float)(Math.Sin(a) * d));
			};
			using (Font f = Chart.MakeFont(9, false))
			{
				for (double v = s[0] + s[2]; v <= s[1] + s[2] / 2; v += s[2])
				{
					if (n >= 3) g.DrawPolygon(Pens.LightGray, Enumerable.Range(0, n).Select(i => P(i, v)).ToArray());
					else g.DrawEllipse(Pens.LightGray, (float)(cx - (v - s[0]) / (s[1] - s[0]) * r), (float)(cy - (v - s[0]) / (s[1] - s[0]) * r), (float)(2 * (v - s[0]) / (s[1] - s[0]) * r), (float)(2 * (v - s[0]) / (s[1] - s[0]) * r));
					g.DrawString(Chart.Number(v, ""), f, Brushes.Gray, cx + 2, P(0, v).Y - 7);
				}
				for (int i = 0; i < n; i++)
				{
					PointF end = P(i, s[1]);
					g.DrawLine(Pens.Gray, cx, cy, end.X, end.Y);
					string t = angular.Labels.ElementAtOrDefault(i) ?? "";
					SizeF z = g.MeasureString(t, f);
					g.DrawString(t, f, Brushes.Black, end.X + (end.X < cx - 1 ? -z.Width - 4 : end.X > cx + 1 ? 4 : -z.Width / 2), end.Y + (end.Y < cy ? -z.Height - 2 : 2));
				}
			}
			foreach (Layer l in layers)
			{
				PointF[] pts = l.Data.Select((v, i) => P(i, v)).ToArray();
				Color c = Chart.ToColor(l.Color);
				if (pts.Length >= 3)
					using (SolidBrush b = new SolidBrush(Color.FromArgb(160, c))) g.FillPolygon(b, pts);
				using (Pen p = new Pen(Chart.Dark(c), 2)) if (pts.Length >= 2) g.DrawPolygon(p, pts);
				for (int i = 0; i < pts.Length; i++)
					AddArea("circle", (int)pts[i].X + "," + (int)pts[i].Y + ",5", i, angular.Labels.ElementAtOrDefault(i) ?? "", l.Data[i], null, 0);
			}
		}
	}

	public class MultiChart : BaseChart
	{
		readonly List<KeyValuePair<Point, BaseChart>> charts = new List<KeyValuePair<Point, BaseChart>>();
		public MultiChart(int width, int height) : base(width, height) { }
		public TextBox addTitle(string text) { return addTitle(text, ""); }
		public void addChart(int x, int y, XYChart c) { charts.Add(new KeyValuePair<Point, BaseChart>(new Point(x, y), c)); }
		protected override void DrawData(Graphics g) { foreach (var c in charts) g.DrawImage(c.Value.Picture(), c.Key); }
	}

	// Columns of random sample data: dates (seconds since 0001-01-01), a random walk of high/low/open/close, plain ranges.
	public class RanTable
	{
		readonly Random random;
		readonly double[][] cols;

		public RanTable(int seed, int noOfCols, int noOfRows)
		{
			random = new Random(seed);
			cols = Enumerable.Range(0, noOfCols).Select(i => new double[noOfRows]).ToArray();
		}

		public void setDateCol(int i, DateTime startTime, int tickInc, bool weekDayOnly)
		{
			DateTime t = startTime;
			for (int k = 0; k < cols[i].Length; k++)
			{
				while (weekDayOnly && (t.DayOfWeek == DayOfWeek.Saturday || t.DayOfWeek == DayOfWeek.Sunday)) t = t.AddSeconds(tickInc);
				cols[i][k] = (t - new DateTime(1, 1, 1)).TotalSeconds;
				t = t.AddSeconds(tickInc);
			}
		}

		public void setHLOCCols(int i, double startValue, double minDelta, double maxDelta)
		{
			double close = startValue;
			for (int k = 0; k < cols[i].Length; k++)
			{
				double open = close;
				close = open + minDelta + random.NextDouble() * (maxDelta - minDelta);
				cols[i + 2][k] = open;
				cols[i + 3][k] = close;
				cols[i][k] = Math.Max(open, close) + random.NextDouble() * (maxDelta - minDelta) / 2;
				cols[i + 1][k] = Math.Min(open, close) - random.NextDouble() * (maxDelta - minDelta) / 2;
			}
		}

		public void setCol(int i, double minValue, double maxValue)
		{
			for (int k = 0; k < cols[i].Length; k++) cols[i][k] = minValue + random.NextDouble() * (maxValue - minValue);
		}

		public double[] getCol(int i) { return (double[])cols[i].Clone(); }
	}

	// Element-wise operations on a series; a window's average or deviation over the points available so far.
	public class ArrayMath
	{
		double[] a;
		public ArrayMath(double[] a) { this.a = (double[])a.Clone(); }

		// f reads the series before this step: the new array is assigned only once it is complete.
		ArrayMath Map(Func<double, int, double> f) { a = a.Select(f).ToArray(); return this; }
		static double At(double[] b, int i) { return i < b.Length ? b[i] : 0; }
		double[] Window(int i, int n) { return a.Skip(Math.Max(0, i - n + 1)).Take(Math.Min(n, i + 1)).ToArray(); }

		public ArrayMath trim(int startIndex) { a = a.Skip(startIndex).ToArray(); return this; }
		public ArrayMath selectStartOfMonth()
		{
			DateTime zero = new DateTime(1, 1, 1);
			a = a.Where((v, i) => i == 0 || zero.AddSeconds(v).Month != zero.AddSeconds(a[i - 1]).Month).ToArray();
			return this;
		}
		public ArrayMath movAvg(int n) { return Map((v, i) => Window(i, n).Average()); }
		public ArrayMath movStdDev(int n)
		{
			return Map((v, i) => { double[] w = Window(i, n); double m = w.Average(); return Math.Sqrt(w.Sum(x => (x - m) * (x - m)) / w.Length); });
		}
		public ArrayMath mul(double k) { return Map((v, i) => v * k); }
		public ArrayMath add(double[] b) { return Map((v, i) => v + At(b, i)); }
		public ArrayMath sub(double[] b) { return Map((v, i) => v - At(b, i)); }
		public ArrayMath div(double[] b) { return Map((v, i) => At(b, i) == 0 ? 0 : v / At(b, i)); }
		public ArrayMath delta() { return Map((v, i) => i == 0 ? 0 : v - a[i - 1]); }
		public ArrayMath abs() { return Map((v, i) => Math.Abs(v)); }
		public ArrayMath selectGTZ() { return selectGTZ(a); }
		public ArrayMath selectGTZ(double[] b) { double[] c = (double[])b.Clone(); return Map((v, i) => At(c, i) > 0 ? v : 0); }
		public ArrayMath selectLTZ(double[] b) { double[] c = (double[])b.Clone(); return Map((v, i) => At(c, i) < 0 ? v : 0); }
		public ArrayMath selectEQZ(double[] b) { double[] c = (double[])b.Clone(); return Map((v, i) => At(c, i) == 0 ? v : 0); }
		public double[] result() { return a; }
	}
}
