/*
 * Always drawn as a hidden field carrying Value, whatever the edit flag or STATUS_CODE say.
 */
using System;
using System.Web.UI;

namespace Ixlelin.Framework.UI
{
	/// <summary>
	/// A hidden field.
	/// </summary>
	public class WebHideBox : AComponent
	{
		internal override bool IsHidden
		{
			get { return true; }
		}

		internal override void Draw(HtmlTextWriter objWriter, bool bEdit)
		{
			DrawHidden(objWriter);
		}
	}
}
