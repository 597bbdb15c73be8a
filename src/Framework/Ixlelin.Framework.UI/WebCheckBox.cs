using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A check box: checked when Text is Y, YES, TRUE or 1; posts "Y". Read-only, its Text travels in a hidden field.
	/// </summary>
	public class WebCheckBox : AComponent
	{
		internal override void Draw(HtmlTextWriter objWriter, bool bEdit)
		{
			string cUpper = Text.Trim().ToUpperInvariant();
			string cChecked = (cUpper == "Y" || cUpper == "YES" || cUpper == "TRUE" || cUpper == "1") ? " checked" : "";
			if (bEdit)
			{
				objWriter.Write("<input type=\"checkbox\"" + Attributes(true) + " value=\"Y\"" + cChecked + ">");
			}
			else
			{
				objWriter.Write("<input type=\"hidden\"" + Attributes(false) + " value=\"" + Window.H(Text) + "\">");
				objWriter.Write("<input type=\"checkbox\" disabled" + cChecked + ">");
			}
		}
	}
}
