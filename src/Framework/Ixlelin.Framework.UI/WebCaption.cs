/*
 * Draws its Text as an HTML-encoded span whatever the edit flag, so it posts no value.
 */
using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// Read-only text.
	/// </summary>
	public class WebCaption : AComponent
	{
		internal override void Draw(HtmlTextWriter objWriter, bool bEdit)
		{
			objWriter.Write("<span id=\"" + Window.H(Name) + "\">" + Window.H(Text) + "</span>");
		}
	}
}
