// Stand-in for the FreeTextBox rich-text editor control (FreeTextBoxControls), which can't be had here.
// It renders a plain editable multi-line box; its Text (the HTML the user writes) survives postback.
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreeTextBoxControls
{
	public class FreeTextBox : TextBox
	{
		public FreeTextBox()
		{
			TextMode = TextBoxMode.MultiLine;
			Rows = 12;
			Columns = 80;
		}

		// The box's text follows the newline that browsers drop, with no indent added (an indent would grow the
		// text at each postback).
		protected override void Render(HtmlTextWriter writer)
		{
			StringWriter box = new StringWriter();
			base.Render(new HtmlTextWriter(box));
			string html = box.ToString();
			int open = html.IndexOf('>') + 1, close = html.LastIndexOf("</textarea>");
			writer.Write(html.Substring(0, open) + "\r\n" + HttpUtility.HtmlEncode(Text) + html.Substring(close));
		}
	}
}
