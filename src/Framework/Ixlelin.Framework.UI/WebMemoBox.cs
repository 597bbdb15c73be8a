/*
 * Draws a textarea with Text as its content. Height sets rows; Length sets maxlength, with visible
 * cols capped at 60 (Length 200 gives cols 60, maxlength 200).
 */
using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A text area of Height rows.
	/// </summary>
	public class WebMemoBox : AComponent
	{
		internal override void Draw(HtmlTextWriter objWriter, bool bEdit)
		{
			string cX = "<textarea" + Attributes(bEdit);
			if (Height > 0)
			{
				cX += " rows=\"" + Height + "\"";
			}
			if (Length > 0)
			{
				cX += " cols=\"" + Math.Min(Length, 60) + "\" maxlength=\"" + Length + "\"";
			}
			objWriter.Write(cX + ">" + Window.H(Text) + "</textarea>");
		}
	}
}
