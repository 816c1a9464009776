// Stand-in for the FreeTextBox rich-text editor control (FreeTextBoxControls), which can't be had here.
// It renders a plain editable multi-line box; its Text (the HTML the user writes) survives postback.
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
	}
}
